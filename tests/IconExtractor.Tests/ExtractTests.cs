/*
 * Drives the main window through reflection to check icon extraction from the test assembly's own
 * executable in each of the three icon types, and also stopping a run and dropping files. Each
 * test starts a fresh window and picks the type in CbbIconType by the enum's integer value. It
 * then puts the path in EdtFileName, calls a handler, and waits until the TimExtract timer is off,
 * which WaitForExtraction treats as the end of the run. Results are read from the list view, the
 * image list, the count label and the private icon list. The last test bypasses the window and
 * calls ClassIcon directly on cut-down copies of the exe.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace IconExtractor.Tests
{
    /// <summary>
    /// Opening, extracting in the three types, stopping and dropping. The input is the built exe,
    /// whose application icon holds one group of three images (16, 32 and 48).
    /// </summary>
    public class ExtractTests : TestHelper
    {
        [Fact]
        public void OpenShowsTheFileAndExtractsItsIcons()
        {
            FrmIconExtractor tForm = Start();
            // The combo index is set from the enum value, so the order of IconTypes has to match
            // the order of the combo's items.
            Field<ComboBox>(tForm, "CbbIconType").SelectedIndex = (int)IconTypes.ContainedIcons;
            // The timer has to be armed before the click: the open dialog is modal, so
            // MenOpen_Click blocks until the timer's callback types the path and presses Open.
            WhenDialogOpens(tDialog => ChooseFile(tDialog, m_sExe, "Open"));
            Click(tForm, "MenOpen_Click");
            WaitForExtraction(tForm);
            Assert.Equal(m_sExe, Field<TextBox>(tForm, "EdtFileName").Text);
            Assert.Single(Field<ListView>(tForm, "LisIcons").Items);
            // The opened file is expected at the top of the recent menu.
            Assert.Equal(m_sExe, RecentFiles(tForm)[0]);
        }

        [Fact]
        public void AssociatedIconIsTheFilesOwnOrTheFrameworksOrNone()
        {
            FrmIconExtractor tForm = Start();
            string sText = Path.Combine(m_sWorkDir, "a.txt");
            File.WriteAllText(sText, "x");

            // The exe's associated icon is expected to be a single 32-pixel icon, checked by its
            // width and one centre pixel.
            Extract(tForm, m_sExe, IconTypes.AssociatedIcon);
            List<Icon> tlIcons = Field<List<Icon>>(tForm, "m_tlIcons");
            Assert.Single(tlIcons);
            Assert.Equal(32, tlIcons[0].Width);
            Assert.Equal(0xC0, tlIcons[0].ToBitmap().GetPixel(16, 16).R);

            // A plain text file still gets one icon, because the associated icon does not have to
            // come from the file itself.
            Extract(tForm, sText, IconTypes.AssociatedIcon);
            Assert.Single(Field<ListView>(tForm, "LisIcons").Items);

            // A path that does not exist gives no item, and the count label then reads "[ 0 ]".
            Extract(tForm, Path.Combine(m_sWorkDir, "missing.exe"), IconTypes.AssociatedIcon);
            Assert.Empty(Field<ListView>(tForm, "LisIcons").Items);
            Assert.Equal("[ 0 ]", Field<Label>(tForm, "LblIconCount").Text);
        }

        [Fact]
        public void ContainedIconsGiveOneItemPerGroupDrawn32()
        {
            FrmIconExtractor tForm = Start();
            Extract(tForm, m_sExe, IconTypes.ContainedIcons);
            Assert.Single(Field<ListView>(tForm, "LisIcons").Items);
            // In this type every group is drawn into 32×32 list images, so the single group gives
            // exactly one item.
            Assert.Equal(new Size(32, 32), Field<ImageList>(tForm, "ImlIcons").ImageSize);
            Assert.Equal("[ 1 ]", Field<Label>(tForm, "LblIconCount").Text);
        }

        [Fact]
        public void AllSizesGiveOneItemPerImageAtItsOwnSize()
        {
            FrmIconExtractor tForm = Start();
            Extract(tForm, m_sExe, IconTypes.AllContainedIcons);
            Assert.Equal(3, Field<ListView>(tForm, "LisIcons").Items.Count);
            // The widths are sorted before comparing because the test does not fix the order in
            // which the images are added.
            Assert.Equal(new[] { 16, 32, 48 }, Field<List<Icon>>(tForm, "m_tlIcons").Select(tIcon => tIcon.Width).OrderBy(i => i));
            ImageList tImages = Field<ImageList>(tForm, "ImlIcons");
            // The list cells are 256×256 in this type, while the icons themselves keep widths of
            // 16, 32 and 48.
            Assert.Equal(new Size(256, 256), tImages.ImageSize);
            Assert.Equal(3, tImages.Images.Count);
            Assert.True(Field<Button>(tForm, "BtnSaveAs").Enabled);
        }

        [Fact]
        public void StopEnablesTheButtonsAndCountsWhatWasAdded()
        {
            FrmIconExtractor tForm = Start();
            Field<ComboBox>(tForm, "CbbIconType").SelectedIndex = (int)IconTypes.AllContainedIcons;
            Field<TextBox>(tForm, "EdtFileName").Text = m_sExe;
            // MenExtract_Click returns while the run is still going, so the visible stop button
            // and the disabled top panel can be checked mid-run.
            Click(tForm, "MenExtract_Click");
            Assert.True(Field<Button>(tForm, "BtnStop").Visible);
            Assert.False(Field<Panel>(tForm, "PnlTop").Enabled);

            Click(tForm, "BtnStop_Click");
            Assert.False(Field<Button>(tForm, "BtnStop").Visible);
            Assert.True(Field<Panel>(tForm, "PnlTop").Enabled);
            Assert.False(Field<System.Windows.Forms.Timer>(tForm, "TimExtract").Enabled);
            // Stop may come after any number of items, so the label is compared with the actual
            // item count rather than a fixed number.
            Assert.Equal("[ " + Field<ListView>(tForm, "LisIcons").Items.Count + " ]", Field<Label>(tForm, "LblIconCount").Text);
        }

        [Fact]
        public void DropOpensTheFirstFileThatPassesTheFilter()
        {
            FrmIconExtractor tForm = Start();
            string sText = Path.Combine(m_sWorkDir, "a.txt");
            File.WriteAllText(sText, "x");
            string[] saFiles = { Path.Combine(m_sWorkDir, "missing.exe"), sText, m_sExe };

            // dropped while icons are extracted: the old run is ended and none of its images stays
            Field<ComboBox>(tForm, "CbbIconType").SelectedIndex = (int)IconTypes.AllContainedIcons;
            Field<TextBox>(tForm, "EdtFileName").Text = m_sExe;
            Click(tForm, "MenExtract_Click");
            while ((Field<ListView>(tForm, "LisIcons").Items.Count == 0) && Field<System.Windows.Forms.Timer>(tForm, "TimExtract").Enabled) Application.DoEvents();
            // the worker now waits for its next icon to be added
            Thread.Sleep(100);
            // The drop handler is called directly, with a FileDrop data object shaped like a real
            // drop of the exe.
            Call(tForm, "FrmIconExtractor_DragDrop", tForm, new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { m_sExe }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
            WaitForExtraction(tForm);
            // Exactly three items and three images means that nothing from the interrupted run was
            // kept beside the new one.
            Assert.Equal(3, Field<ListView>(tForm, "LisIcons").Items.Count);
            Assert.Equal(3, Field<ImageList>(tForm, "ImlIcons").Images.Count);

            // (*.EXE) is chosen: the text file is passed over
            Field<OpenFileDialog>(tForm, "OpdFile").FilterIndex = 3;
            // The missing exe comes first and matches the filter but does not exist, so it is
            // skipped too and the exe in third place is opened.
            Call(tForm, "FrmIconExtractor_DragDrop", tForm, new DragEventArgs(new DataObject(DataFormats.FileDrop, saFiles), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
            WaitForExtraction(tForm);
            Assert.Equal(m_sExe, Field<TextBox>(tForm, "EdtFileName").Text);
            Assert.Equal(m_sExe, RecentFiles(tForm)[0]);

            // (*.*) is chosen: the text file is taken
            Field<OpenFileDialog>(tForm, "OpdFile").FilterIndex = 1;
            // The missing exe is still skipped, and the text file in second place now wins over
            // the exe.
            Call(tForm, "FrmIconExtractor_DragDrop", tForm, new DragEventArgs(new DataObject(DataFormats.FileDrop, saFiles), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
            WaitForExtraction(tForm);
            Assert.Equal(sText, Field<TextBox>(tForm, "EdtFileName").Text);
        }

        [Fact]
        public void UnreadableInputGivesNoIcons()
        {
            ClassIcon tIconHandler = new ClassIcon();
            // The list starts with one icon so that the assertions prove GetContainedIcons empties
            // it rather than just adding nothing.
            List<Icon> tlIcons = new List<Icon> { SystemIcons.Application };
            byte[] baExe = File.ReadAllBytes(m_sExe);
            string sFile = Path.Combine(m_sWorkDir, "broken.exe");

            // a PE file cut off inside its sections, a bare header, and no file at all
            foreach (int iLength in new[] { baExe.Length / 2, 64, 0 })
            {
                File.WriteAllBytes(sFile, baExe.Take(iLength).ToArray());
                // The list is passed by ref and is expected to be empty after each of the three
                // lengths.
                tIconHandler.GetContainedIcons(sFile, ref tlIcons, false);
                Assert.Empty(tlIcons);
            }
        }
    }
}
