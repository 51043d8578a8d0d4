/*
 * Checks what survives a restart: window state and bounds, icon type, recent files, the deactivate
 * flag and the language. These are kept in the settings folder that TestHelper points
 * XDG_CONFIG_HOME at. A test sets the state, lets the window close so its closing handler writes
 * the settings, then builds a new FrmIconExtractor and reads the controls. The last test uses
 * ClassInit directly on a hand-written ini file to check how repeated keys and missing keys are
 * read.
 */
using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace IconExtractor.Tests
{
    /// <summary>
    /// Start, quit, recent files and language: what the ini file and the language files keep.
    /// </summary>
    public class SettingsTests : TestHelper
    {
        [Fact]
        public void QuitThenStartRestoresWhatWasSet()
        {
            string sOther = Path.Combine(m_sWorkDir, "other.txt");
            File.WriteAllText(sOther, "x");
            // Mono reports a maximized window as normal once it is shown (see the README), so the
            // window is maximized before it is shown, and its own handlers are called.
            FrmIconExtractor tForm = new FrmIconExtractor();
            // Bounds are set while the window is still normal, so they become the RestoreBounds
            // checked after the restart.
            tForm.Bounds = new Rectangle(40, 50, 640, 420);
            tForm.WindowState = FormWindowState.Maximized;
            Call(tForm, "FrmIconExtractor_Resize", tForm, EventArgs.Empty);
            Field<ComboBox>(tForm, "CbbIconType").SelectedIndex = (int)IconTypes.AllContainedIcons;
            // The exe is added first and the other file second, so the other file is expected on
            // top after the restart.
            Call(tForm, "AddRecent", m_sExe, true);
            Call(tForm, "AddRecent", sOther, true);
            // The closing handler is called directly because this window is never shown, so Close
            // would not go through it.
            Call(tForm, "FrmIconExtractor_FormClosing", tForm, new FormClosingEventArgs(CloseReason.UserClosing, false));

            tForm = new FrmIconExtractor();
            // The constructor alone is expected to load the saved settings.
            Assert.Equal(FormWindowState.Maximized, tForm.WindowState);
            Assert.Equal(new Rectangle(40, 50, 640, 420), tForm.RestoreBounds);
            Assert.Equal((int)IconTypes.AllContainedIcons, Field<ComboBox>(tForm, "CbbIconType").SelectedIndex);
            Assert.Equal(new[] { sOther, m_sExe }, RecentFiles(tForm));
            // The English menu text shows that no other language was saved.
            Assert.Equal("File", Field<ToolStripMenuItem>(tForm, "MenFile").Text);

            // closing while icons are extracted ends the worker
            tForm = Start();
            Field<TextBox>(tForm, "EdtFileName").Text = m_sExe;
            Click(tForm, "MenExtract_Click");
            // the worker now waits for its first change of the list
            Thread.Sleep(100);
            // The worker is read before Close so it can still be joined afterwards; Join returns
            // false if the thread runs past five seconds.
            Thread tWorker = Field<Thread>(tForm, "m_tThread");
            tForm.Close();
            Assert.True(tWorker.Join(5000));
        }

        [Fact]
        public void RecentFilesKeepTheNewestOnTopUpToTheLimit()
        {
            FrmIconExtractor tForm = Start();
            // Two files more than the limit, so the two oldest, file0 and file1, drop out.
            string[] saFiles = new string[ClassOptions.ICONEX_MAX_RECENT + 2];
            for (int i = 0; i < saFiles.Length; i++)
            {
                saFiles[i] = Path.Combine(m_sWorkDir, "file" + i + ".txt");
                File.WriteAllText(saFiles[i], "x");
                Call(tForm, "AddRecent", saFiles[i], true);
            }
            Assert.Equal(ClassOptions.ICONEX_MAX_RECENT, RecentFiles(tForm).Count);
            Assert.Equal(saFiles[saFiles.Length - 1], RecentFiles(tForm)[0]);
            Assert.DoesNotContain(saFiles[1], RecentFiles(tForm));

            // reopening a file from the menu moves it to the top
            ToolStripItem tItem = Field<ToolStripMenuItem>(tForm, "MenRecent").DropDownItems[4];
            Call(tForm, "MenRecent_Click", tItem, EventArgs.Empty);
            WaitForExtraction(tForm);
            Assert.Equal(tItem.Tag, RecentFiles(tForm)[0]);
            Assert.Equal(tItem.Tag, Field<TextBox>(tForm, "EdtFileName").Text);
            Assert.Equal(ClassOptions.ICONEX_MAX_RECENT, RecentFiles(tForm).Count);

            Click(tForm, "MenDeactivate_Click");
            Call(tForm, "AddRecent", m_sExe, true);
            // While deactivated, AddRecent adds nothing.
            Assert.DoesNotContain(m_sExe, RecentFiles(tForm));

            Click(tForm, "MenClear_Click");
            Assert.Empty(RecentFiles(tForm));
            // After clearing, three menu items remain, none of them tagged, since RecentFiles
            // counts only the items that have a Tag.
            Assert.Equal(3, Field<ToolStripMenuItem>(tForm, "MenRecent").DropDownItems.Count);

            // the deactivate flag is kept across restarts
            tForm.Close();
            Assert.True(Field<ToolStripMenuItem>(Start(), "MenDeactivate").Checked);
        }

        [Fact]
        public void ChoosingGermanSwitchesTheTextsAndIsKept()
        {
            FrmIconExtractor tForm = Start();
            WhenDialogOpens(tDialog =>
            {
                // The language is chosen by its display name in the dialog's list.
                Field<ListBox>(tDialog, "LisLanguages").SelectedItem = "Deutsch";
                Field<Button>(tDialog, "BtnOK").PerformClick();
            });
            Click(tForm, "MenLanguage_Click");
            Assert.Equal("Datei", Field<ToolStripMenuItem>(tForm, "MenFile").Text);
            Assert.Equal("Kopieren", Field<Button>(tForm, "BtnCopy").Text);
            tForm.Close();

            tForm = Start();
            Assert.Equal("Datei", Field<ToolStripMenuItem>(tForm, "MenFile").Text);
            Assert.Equal("Enthaltene Symbole", Field<ComboBox>(tForm, "CbbIconType").Items[1]);
        }

        [Fact]
        public void RepeatedKeysAreReadInOrderAndMissingKeysGiveTheDefault()
        {
            string sFile = Path.Combine(m_sWorkDir, "list.ini");
            // The lowercase "name" is read as the second Name, so keys match regardless of case.
            // The line without '=' is skipped, and File keeps everything after the first '='.
            File.WriteAllText(sFile, "Name=Eins\nFile=a=b.lng\nname=Zwei\nno entry\nName=Drei\n");
            ClassInit tIni = new ClassInit(false, "utf-8");

            // A missing file makes LoadFromFile return false.
            Assert.False(tIni.LoadFromFile(Path.Combine(m_sWorkDir, "missing.ini"), true));
            Assert.True(tIni.LoadFromFile(sFile, true));
            Assert.Equal("Eins", tIni.EntryGetString("Name", ""));
            Assert.Equal("Zwei", tIni.EntryGetNextString("Name"));
            Assert.Equal("Drei", tIni.EntryGetNextString("Name"));
            // After the last Name value, the walk gives an empty string.
            Assert.Equal("", tIni.EntryGetNextString("Name"));
            Assert.Equal("a=b.lng", tIni.EntryGetString("File", ""));
            // A key that is not present returns the default that was passed in.
            Assert.Equal("none", tIni.EntryGetString("Missing", "none"));
            // EntryGetString starts the walk again
            Assert.Equal("Eins", tIni.EntryGetString("Name", ""));
            Assert.Equal("Zwei", tIni.EntryGetNextString("Name"));
        }
    }
}
