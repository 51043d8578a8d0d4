using System.Drawing;
using System.Windows.Forms;

namespace IconExtractor
{
    /// <summary>
    /// Message box in the colours and language of the program
    /// </summary>
    public partial class FrmMessageBox : Form
    {
        #region "Types"

        /// <summary>
        /// Kind of the message; it sets the picture and the caption.
        /// </summary>
        public enum MessageBoxType
        {
            MBT_ERROR
        }
        #endregion

        #region "Member variable"

        /// <summary>
        /// Supplies the caption and the button text.
        /// </summary>
        private ClassInit m_tLanguage;
        /// <summary>
        /// The window the box is shown over.
        /// </summary>
        private Form m_tOwner;
        #endregion

        #region "Constructor"

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="tFont">Font of the form</param>
        /// <param name="tLanguage">Language class</param>
        /// <param name="tOptions">Options class</param>
        /// <param name="tOwner">The window the box is shown over</param>
        public FrmMessageBox(Font tFont, ClassInit tLanguage, ClassOptions tOptions, Form tOwner)
        {
            InitializeComponent();
            Font = tFont;
            m_tLanguage = tLanguage;
            m_tOwner = tOwner;

            tOptions.m_tFormColors.AssignColorsToForm(this);
            this.BtnOK.Text = m_tLanguage.EntryGetString("FrmMessageBox.BtnOK", "OK");
        }

        #endregion

        #region "Helper functions"

        /// <summary>
        /// Shows the text modal over the owner
        /// </summary>
        /// <param name="sText">Message</param>
        /// <param name="tType">Kind of the message</param>
        public DialogResult DoMessageBox(string sText, MessageBoxType tType)
        {
            // MBT_ERROR is the only kind so far.
            this.Text = m_tLanguage.EntryGetString("FrmMessageBox.Error", "Error");
            this.PicIcon.Image = Properties.Resources.img_error_icon;
            this.LblText.Text = sText;

            return ShowDialog(m_tOwner);
        }

        #endregion
    }
}
