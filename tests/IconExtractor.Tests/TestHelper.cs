using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// The forms share one UI thread and the process's settings folder.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace IconExtractor.Tests
{
    /// <summary>
    /// Base of the tests: a settings folder and a work folder of the test's own, so no user's ini
    /// file is touched, and the main window as Program.Main makes it.
    /// </summary>
    public abstract class TestHelper : IDisposable
    {
        protected readonly string m_sWorkDir;
        protected static readonly string m_sExe = typeof(FrmIconExtractor).Assembly.Location;

        protected TestHelper()
        {
            m_sWorkDir = Path.Combine(Path.GetTempPath(), "IconExtractorTests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(m_sWorkDir);
            // Mono takes the application data folder from XDG_CONFIG_HOME.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(m_sWorkDir, "config"));
        }

        public void Dispose()
        {
            foreach (Form tForm in new List<Form>(Application.OpenForms.Cast<Form>()))
            {
                tForm.Close();
            }
            Directory.Delete(m_sWorkDir, true);
        }

        protected static FrmIconExtractor Start()
        {
            FrmIconExtractor tForm = new FrmIconExtractor();
            // Mono's file dialogs go back to their last folder, which a former run may have deleted.
            Field<OpenFileDialog>(tForm, "OpdFile").InitialDirectory = Path.GetTempPath();
            Field<SaveFileDialog>(tForm, "SvdFile").InitialDirectory = Path.GetTempPath();
            tForm.Show();
            Application.DoEvents();
            return tForm;
        }

        protected static T Field<T>(object tObject, string sName)
        {
            return (T)tObject.GetType().GetField(sName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(tObject);
        }

        protected static object Call(object tObject, string sName, params object[] taArgs)
        {
            return tObject.GetType().GetMethod(sName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(tObject, taArgs);
        }

        /// <summary>
        /// Calls an event handler as a click on its menu item or button does.
        /// </summary>
        protected static void Click(object tObject, string sHandler)
        {
            Call(tObject, sHandler, tObject, EventArgs.Empty);
        }

        protected static void WaitForExtraction(FrmIconExtractor tForm)
        {
            System.Windows.Forms.Timer tTimer = Field<System.Windows.Forms.Timer>(tForm, "TimExtract");
            DateTime tEnd = DateTime.Now.AddSeconds(30);
            while (tTimer.Enabled && (DateTime.Now < tEnd))
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.False(tTimer.Enabled, "extraction did not end");
        }

        /// <summary>
        /// Types the file name, chooses the type and presses Extract.
        /// </summary>
        protected static void Extract(FrmIconExtractor tForm, string sFileName, IconTypes tType)
        {
            Field<ComboBox>(tForm, "CbbIconType").SelectedIndex = (int)tType;
            Field<TextBox>(tForm, "EdtFileName").Text = sFileName;
            Click(tForm, "MenExtract_Click");
            WaitForExtraction(tForm);
        }

        protected static List<string> RecentFiles(FrmIconExtractor tForm)
        {
            List<string> slFiles = new List<string>();
            foreach (ToolStripItem tItem in Field<ToolStripMenuItem>(tForm, "MenRecent").DropDownItems)
            {
                if (tItem.Tag != null) slFiles.Add(tItem.Tag.ToString());
            }
            return slFiles;
        }

        /// <summary>
        /// Runs tAction on the newest modal dialog once it is shown, as a user would act on it.
        /// </summary>
        protected static void WhenDialogOpens(Action<Form> tAction)
        {
            System.Windows.Forms.Timer tTimer = new System.Windows.Forms.Timer { Interval = 100 };
            tTimer.Tick += (sender, e) =>
            {
                Form tDialog = Application.OpenForms.Cast<Form>().LastOrDefault(tForm => tForm.Modal);
                if (tDialog != null)
                {
                    tTimer.Stop();
                    tAction(tDialog);
                }
            };
            tTimer.Start();
        }

        /// <summary>
        /// Presses the button of a dialog that has this text, such as Mono's file and colour
        /// dialogs.
        /// </summary>
        protected static void Press(Control tDialog, string sText)
        {
            foreach (Control tControl in tDialog.Controls)
            {
                if ((tControl is Button) && (tControl.Text == sText))
                {
                    ((Button)tControl).PerformClick();
                    return;
                }
            }
        }

        /// <summary>
        /// Types a file name in Mono's file dialog and presses its button.
        /// </summary>
        protected static void ChooseFile(Form tDialog, string sFileName, string sButton)
        {
            foreach (Control tControl in tDialog.Controls)
            {
                if ((tControl is ComboBox) && (((ComboBox)tControl).DropDownStyle == ComboBoxStyle.DropDown))
                {
                    tControl.Text = sFileName;
                }
            }
            Press(tDialog, sButton);
        }
    }
}
