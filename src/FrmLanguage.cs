using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace IconExtractor
{
    /// <summary>
    /// Language form: lists the languages of the languages file.
    /// </summary>
    public partial class FrmLanguage : Form
    {
        #region "Member variable"

        /// <summary>
        /// Full path of the chosen language file, set on OK.
        /// </summary>
        public string m_sCurrentLanguageFile = "";
        /// <summary>
        /// Shared options object; the language name is written back on OK.
        /// </summary>
        private ClassOptions m_tOptions;
        /// <summary>
        /// Language file of each list entry, in list order.
        /// </summary>
        private List<string> m_slLanguageFiles;
        #endregion

        #region "Constructor"

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="tFont">Font of the form</param>
        /// <param name="tOptions">Options class</param>
        public FrmLanguage(Font tFont, ref ClassOptions tOptions)
        {
            InitializeComponent();
            Font = tFont;
            m_tOptions = tOptions;
            m_slLanguageFiles = new List<string>();
            m_sCurrentLanguageFile = m_tOptions.m_sLanguageFile;

            m_tOptions.m_tFormColors.AssignColorsToForm(this);
            SetLanguage();

            // The list holds the Name/File pairs of the languages file.
            ClassInit tIni = new ClassInit(false, m_tOptions.m_sCharsetInternal);
            if (tIni.LoadFromFile(m_tOptions.m_sLanguagesFile, true))
            {
                string sName = tIni.EntryGetString(ClassOptions.LANGUAGE_NAME, "");
                string sFileName = tIni.EntryGetString(ClassOptions.LANGUAGE_FILENAME, "");
                while ((sName != "") && (sFileName != ""))
                {
                    LisLanguages.Items.Add(sName);
                    m_slLanguageFiles.Add(m_tOptions.m_sHomeBase + sFileName);
                    if (sName == m_tOptions.m_sLanguageName)
                    {
                        LisLanguages.SelectedIndex = LisLanguages.Items.Count - 1;
                    }
                    sName = tIni.EntryGetNextString(ClassOptions.LANGUAGE_NAME);
                    sFileName = tIni.EntryGetNextString(ClassOptions.LANGUAGE_FILENAME);
                }
            }
        }

        #endregion

        #region "Events"

        /// <summary>
        /// Takes the selected language
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnOK_Click(object sender, EventArgs e)
        {
            if (LisLanguages.SelectedIndex >= 0)
            {
                m_sCurrentLanguageFile = m_slLanguageFiles[LisLanguages.SelectedIndex];
                m_tOptions.m_sLanguageName = LisLanguages.SelectedItem.ToString();
            }
        }

        #endregion

        #region "Helper functions"

        /// <summary>
        /// Language for this form, from the current language file
        /// </summary>
        private void SetLanguage()
        {
            ClassInit tLanguage = new ClassInit(false, m_tOptions.m_sCharsetInternal);
            tLanguage.LoadFromFile(m_tOptions.m_sLanguageFile, true);

            this.Text = tLanguage.EntryGetString("FrmLanguage.Caption", "Language");
            this.BtnOK.Text = tLanguage.EntryGetString("FrmLanguage.BtnOK", "OK");
            this.BtnCancel.Text = tLanguage.EntryGetString("FrmLanguage.BtnCancel", "Cancel");
        }

        #endregion
    }
}
