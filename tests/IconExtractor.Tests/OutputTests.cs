/*
 * Checks what the window does with the icons it has extracted: saving them to files, copying to
 * the clipboard, selecting with the keyboard and drawing on a chosen background colour. Each test
 * first extracts from the test assembly's exe. It then calls a handler or PerformSaveIcons by
 * reflection and reads the result from disk, the clipboard or the controls. Handlers that open a
 * modal dialog are answered by timers armed with WhenDialogOpens before the call that opens them.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace IconExtractor.Tests
{
    /// <summary>
    /// Saving, copying, selecting and the background colour of the extracted icons.
    /// </summary>
    public class OutputTests : TestHelper
    {
        [Fact]
        public void SaveWritesEverySelectedIconNumberedBesideTheFirst()
        {
            FrmIconExtractor tForm = Start();
            Extract(tForm, m_sExe, IconTypes.AllContainedIcons);
            Click(tForm, "MenSelectAll_Click");

            // PerformSaveIcons returns true on success. The first selected icon gets the given
            // name, and each further one gets a number from 2 placed before the extension.
            Assert.True((bool)Call(tForm, "PerformSaveIcons", Path.Combine(m_sWorkDir, "out.png")));
            int[] iaWidths = new int[3];
            for (int i = 0; i < 3; i++)
            {
                // For i = 0, 1 and 2 this opens out.png, out2.png and out3.png.
                using (Image tImage = Image.FromFile(Path.Combine(m_sWorkDir, (i == 0) ? "out.png" : "out" + (i + 1) + ".png")))
                {
                    iaWidths[i] = tImage.Width;
                }
            }
            // The widths are sorted because the test does not fix which icon gets which number.
            Assert.Equal(new[] { 16, 32, 48 }, iaWidths.OrderBy(i => i));

            // a saved .ico is read back with its own image
            Assert.True((bool)Call(tForm, "PerformSaveIcons", Path.Combine(m_sWorkDir, "out.ico")));
            // out3.ico is the third file of the .ico save, and reading it back gives one item.
            Extract(tForm, Path.Combine(m_sWorkDir, "out3.ico"), IconTypes.AllContainedIcons);
            Assert.Single(Field<ListView>(tForm, "LisIcons").Items);
        }

        [Fact]
        public void SaveFailureShowsTheMessageBox()
        {
            FrmIconExtractor tForm = Start();
            Extract(tForm, m_sExe, IconTypes.ContainedIcons);
            Click(tForm, "MenSelectAll_Click");
            // The target folder does not exist, so this direct call is expected to return false.
            Assert.False((bool)Call(tForm, "PerformSaveIcons", Path.Combine(m_sWorkDir, "missing", "out.png")));

            string sText = null;
            Image tPicture = null;
            WhenDialogOpens(tSaveDialog =>
            {
                // The inner timer is armed inside the outer callback, before Save is pressed, so
                // it can catch the message box that opens afterwards while MenSaveAs_Click is
                // still blocked.
                WhenDialogOpens(tMessageBox =>
                {
                    sText = Field<Label>(tMessageBox, "LblText").Text;
                    tPicture = Field<PictureBox>(tMessageBox, "PicIcon").Image;
                    tMessageBox.Close();
                });
                ChooseFile(tSaveDialog, Path.Combine(m_sWorkDir, "out.txt"), "Save");
            });
            Click(tForm, "MenSaveAs_Click");
            Assert.Equal("Failed to save.", sText);
            Assert.NotNull(tPicture);
            // On failure no file may be left behind.
            Assert.False(File.Exists(Path.Combine(m_sWorkDir, "out.txt")));
        }

        [Fact]
        public void CopyPutsTheFirstIconOnTheClipboardAsImageOrText()
        {
            FrmIconExtractor tForm = Start();
            Extract(tForm, m_sExe, IconTypes.ContainedIcons);

            // The clipboard is seeded with text so the next check shows it was replaced.
            Clipboard.SetText("before");
            Click(tForm, "MenCopy_Click");
            // Mono keeps the image on the clipboard but can't hand it back (see the README).
            Assert.True(Clipboard.ContainsImage());

            // With the text option set, the copy is expected as base64 image bytes, which
            // FromClipboardText decodes back into a bitmap.
            tForm.m_tOptions.m_bClipboardAsText = true;
            Click(tForm, "MenCopy_Click");
            Assert.Equal(new Size(32, 32), FromClipboardText().Size);
        }

        [Fact]
        public void CopyGeneratedImageTakesTheFirstSelectedListImage()
        {
            FrmIconExtractor tForm = Start();
            Extract(tForm, m_sExe, IconTypes.AllContainedIcons);
            tForm.m_tOptions.m_bClipboardAsText = true;

            Clipboard.SetText("before");
            Click(tForm, "MenCopyGeneratedImage_Click");
            // With nothing selected the clipboard is left as it was.
            Assert.Equal("before", Clipboard.GetText());

            Field<ListView>(tForm, "LisIcons").Items[1].Selected = true;
            Click(tForm, "MenCopyGeneratedImage_Click");
            // The generated image takes the size of the list cell, 256×256 in this type.
            Assert.Equal(new Size(256, 256), FromClipboardText().Size);
        }

        [Fact]
        public void CtrlASelectsAllAndCtrlShiftAInverts()
        {
            FrmIconExtractor tForm = Start();
            Extract(tForm, m_sExe, IconTypes.AllContainedIcons);
            ListView tList = Field<ListView>(tForm, "LisIcons");

            // The key handler is called directly with Ctrl+A, as a key release on the list would
            // call it.
            Call(tForm, "LisIcons_KeyUp", tList, new KeyEventArgs(Keys.Control | Keys.A));
            Assert.Equal(3, tList.SelectedItems.Count);

            tList.Items[0].Selected = false;
            // With the first item unselected, inverting leaves only that first item selected.
            Call(tForm, "LisIcons_KeyUp", tList, new KeyEventArgs(Keys.Control | Keys.Shift | Keys.A));
            Assert.Single(tList.SelectedItems);
            Assert.True(tList.Items[0].Selected);
        }

        [Fact]
        public void BackgroundColorIsUsedForTheNextIconsAndKept()
        {
            FrmIconExtractor tForm = Start();
            WhenDialogOpens(tDialog =>
            {
                // The colour is written into the dialog's field before OK is pressed, as if the
                // user had picked it.
                Field<ColorDialog>(tForm, "CldColor").Color = Color.Red;
                Press(tDialog, "OK");
            });
            Click(tForm, "PnlIconBackgroundColor_Click");
            Assert.Equal(Color.Red.ToArgb(), Field<Panel>(tForm, "PnlIconBackgroundColor").BackColor.ToArgb());

            Extract(tForm, m_sExe, IconTypes.AllContainedIcons);
            using (Bitmap tImage = new Bitmap(Field<ImageList>(tForm, "ImlIcons").Images[0]))
            {
                // The corner pixel of the first list image shows the background colour around the
                // icon.
                Assert.Equal(Color.Red.ToArgb(), tImage.GetPixel(1, 1).ToArgb());
                Assert.Equal(0xC0, tImage.GetPixel(128, 128).R);
            }
            tForm.Close();

            // A fresh window is expected to read the colour back from the settings that the closed
            // one wrote.
            Assert.Equal(Color.Red.ToArgb(), Field<Panel>(Start(), "PnlIconBackgroundColor").BackColor.ToArgb());
        }

        private static Bitmap FromClipboardText()
        {
            // Reverses the text copy: the clipboard text is base64 of encoded image bytes.
            return new Bitmap(new MemoryStream(Convert.FromBase64String(Clipboard.GetText())));
        }
    }
}
