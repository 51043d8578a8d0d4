using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace IconExtractor
{
    /// <summary>
    /// Colours of the forms: a current set and a default set that ResetColors copies from.
    /// </summary>
    public class ClassFormColors
    {
        #region "Types"

        /// <summary>
        /// The coloured parts of a form.
        /// </summary>
        public enum ColorType
        {
            EditFont,
            Edit,
            ButtonFont,
            Button,
            ControlFont,
            Form,
            Panel
        }
        #endregion

        #region "Member variable"

        /// <summary>
        /// Current colours, indexed by ColorType.
        /// </summary>
        private Color[] m_taColors;
        /// <summary>
        /// Default colours, light or dark, indexed by ColorType.
        /// </summary>
        private Color[] m_taDefaultColors;
        /// <summary>
        /// Controls that AssignColorsToForm leaves as they are.
        /// </summary>
        private List<Control> m_tlExcludedControls;
        #endregion

        #region "Constructor"

        /// <summary>
        /// Constructor, starts on the light colours.
        /// </summary>
        public ClassFormColors()
        {
            m_taColors = new Color[Enum.GetValues(typeof(ColorType)).Length];
            m_taDefaultColors = new Color[m_taColors.Length];
            m_tlExcludedControls = new List<Control>();
            ResetDefaultColors();
            ResetColors();
        }

        #endregion

        #region "Helper functions"

        //-----------------------------------------------------------------------------
        // Purpose: The default set becomes the light (system) colours.
        //-----------------------------------------------------------------------------
        public void ResetDefaultColors()
        {
            m_taDefaultColors[(int)ColorType.EditFont] = SystemColors.WindowText;
            m_taDefaultColors[(int)ColorType.Edit] = SystemColors.Window;
            m_taDefaultColors[(int)ColorType.ButtonFont] = SystemColors.ControlText;
            m_taDefaultColors[(int)ColorType.Button] = SystemColors.Control;
            m_taDefaultColors[(int)ColorType.ControlFont] = SystemColors.ControlText;
            m_taDefaultColors[(int)ColorType.Form] = SystemColors.Control;
            m_taDefaultColors[(int)ColorType.Panel] = SystemColors.Window;
        }

        //-----------------------------------------------------------------------------
        // Purpose: The default set becomes the dark colours.
        //-----------------------------------------------------------------------------
        public void ResetDefaultColorsDark()
        {
            m_taDefaultColors[(int)ColorType.EditFont] = Color.FromArgb(241, 241, 241);
            m_taDefaultColors[(int)ColorType.Edit] = Color.FromArgb(51, 51, 55);
            m_taDefaultColors[(int)ColorType.ButtonFont] = Color.FromArgb(241, 241, 241);
            m_taDefaultColors[(int)ColorType.Button] = Color.FromArgb(63, 63, 70);
            m_taDefaultColors[(int)ColorType.ControlFont] = Color.FromArgb(241, 241, 241);
            m_taDefaultColors[(int)ColorType.Form] = Color.FromArgb(45, 45, 48);
            m_taDefaultColors[(int)ColorType.Panel] = Color.FromArgb(30, 30, 30);
        }

        //-----------------------------------------------------------------------------
        // Purpose: The current colours become the default set.
        //-----------------------------------------------------------------------------
        public void ResetColors()
        {
            Array.Copy(m_taDefaultColors, m_taColors, m_taColors.Length);
        }

        public Color GetColor(ColorType tType)
        {
            return m_taColors[(int)tType];
        }

        public void SetColor(ColorType tType, Color tColor)
        {
            m_taColors[(int)tType] = tColor;
        }

        //-----------------------------------------------------------------------------
        // Purpose: Copies the current colours to the target.
        //-----------------------------------------------------------------------------
        public void CopyTo(ref ClassFormColors tTarget)
        {
            Array.Copy(m_taColors, tTarget.m_taColors, m_taColors.Length);
        }

        public void AddExcludedControl(Control tControl)
        {
            m_tlExcludedControls.Add(tControl);
        }

        //-----------------------------------------------------------------------------
        // Purpose: Colours the form and all its child controls by their kind.
        //-----------------------------------------------------------------------------
        public void AssignColorsToForm(Form tForm)
        {
            tForm.BackColor = GetColor(ColorType.Form);
            tForm.ForeColor = GetColor(ColorType.ControlFont);
            AssignColorsToControls(tForm.Controls);
        }

        //-----------------------------------------------------------------------------
        // Purpose: Colours the controls and their children, except the excluded ones. Menus keep
        // the system colours.
        //-----------------------------------------------------------------------------
        private void AssignColorsToControls(Control.ControlCollection tControls)
        {
            foreach (Control tControl in tControls)
            {
                if (m_tlExcludedControls.Contains(tControl) || (tControl is ToolStrip)) continue;

                if ((tControl is TextBoxBase) || (tControl is ComboBox) || (tControl is ListBox) || (tControl is ListView))
                {
                    tControl.BackColor = GetColor(ColorType.Edit);
                    tControl.ForeColor = GetColor(ColorType.EditFont);
                }
                else if (tControl is Button)
                {
                    tControl.BackColor = GetColor(ColorType.Button);
                    tControl.ForeColor = GetColor(ColorType.ButtonFont);
                }
                else if (tControl is Panel)
                {
                    tControl.BackColor = GetColor(ColorType.Panel);
                    tControl.ForeColor = GetColor(ColorType.ControlFont);
                }
                else
                {
                    tControl.ForeColor = GetColor(ColorType.ControlFont);
                }
                AssignColorsToControls(tControl.Controls);
            }
        }

        #endregion
    }
}
