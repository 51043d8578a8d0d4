using System.Drawing;
using System.Windows.Forms;

namespace IconExtractor
{
    /// <summary>
    /// Info form: name and version of the program.
    /// </summary>
    public partial class FrmInfo : Form
    {
        #region "Constructor"

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="tFont">Font of the form</param>
        /// <param name="tLanguage">Language class</param>
        /// <param name="tOptions">Options class</param>
        public FrmInfo(Font tFont, ClassInit tLanguage, ClassOptions tOptions)
        {
            InitializeComponent();
            Font = tFont;

            tOptions.m_tFormColors.AssignColorsToForm(this);

            this.Text = tLanguage.EntryGetString("FrmInfo.Caption", "Info");
            this.LblVersion.Text = tLanguage.EntryGetString("FrmInfo.LblVersion", "Version") + " " + Application.ProductVersion;
            this.BtnOK.Text = tLanguage.EntryGetString("FrmInfo.BtnOK", "OK");
            this.PicIcon.Image = Properties.Resources.IconExtractor;
            this.PicLogo.Image = Properties.Resources.DorneNia2k16;
        }

        #endregion
    }
}
