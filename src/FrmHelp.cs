using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace IconExtractor
{
    /// <summary>
    /// Help form: the usage of the main window.
    /// </summary>
    public partial class FrmHelp : Form
    {
        #region "Constructor"

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="tFont">Font of the form</param>
        /// <param name="tLanguage">Language class</param>
        /// <param name="tOptions">Options class</param>
        public FrmHelp(Font tFont, ClassInit tLanguage, ClassOptions tOptions)
        {
            InitializeComponent();
            Font = tFont;

            tOptions.m_tFormColors.AssignColorsToForm(this);

            this.Text = tLanguage.EntryGetString("FrmHelp.Caption", "Help");
            this.BtnOK.Text = tLanguage.EntryGetString("FrmHelp.BtnOK", "OK");

            // The usage is one FrmHelp.Usage line per text line; without a language the English
            // lines of the designer stay.
            List<string> slLines = new List<string>();
            string sLine = tLanguage.EntryGetString("FrmHelp.Usage", "");
            while (sLine != "")
            {
                slLines.Add(sLine);
                sLine = tLanguage.EntryGetNextString("FrmHelp.Usage");
            }
            if (slLines.Count > 0)
            {
                this.EdtUsage.Lines = slLines.ToArray();
            }
        }

        #endregion
    }
}
