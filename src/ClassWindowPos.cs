using System.Drawing;
using System.Windows.Forms;

namespace IconExtractor
{
    /// <summary>
    /// Position, size and maximized state of a window, kept in the ini file by ClassOptions.
    /// </summary>
    public class ClassWindowPos
    {
        #region "Member variable"

        /// <summary>
        /// Normal bounds of the window; empty until a window was stored or loaded.
        /// </summary>
        public Rectangle m_tBounds = Rectangle.Empty;
        /// <summary>
        /// Whether the window was maximized.
        /// </summary>
        public bool m_bMaximized = false;
        #endregion

        #region "Helper functions"

        //-----------------------------------------------------------------------------
        // Purpose: Takes the normal bounds of the form and the maximized flag.
        //-----------------------------------------------------------------------------
        public void GetFromForm(Form tForm, bool bMaximized)
        {
            if (tForm.WindowState == FormWindowState.Normal)
                m_tBounds = tForm.Bounds;
            else
                m_tBounds = tForm.RestoreBounds;
            m_bMaximized = bMaximized;
        }

        //-----------------------------------------------------------------------------
        // Purpose: Puts the saved bounds back, then maximizes when the flag is set.
        //-----------------------------------------------------------------------------
        public void SetToForm(Form tForm)
        {
            if ((m_tBounds.Width > 0) && (m_tBounds.Height > 0))
            {
                tForm.Bounds = m_tBounds;
            }
            if (m_bMaximized)
            {
                tForm.WindowState = FormWindowState.Maximized;
            }
        }

        #endregion
    }
}
