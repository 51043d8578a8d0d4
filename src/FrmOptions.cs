/*
 * Options dialog that edits a shared ClassOptions object: the clipboard-as-text flag, seven form
 * colors and the window font. Color changes are made on a private ClassFormColors copy and
 * repainted on this form as a live preview, so the options object is only changed when the caller
 * invokes StoreOptions. The seven color panels serve as both swatches and storage, since their
 * BackColor is what the click handler, the reset handler and StoreOptions read back. The
 * constructor runs SetLanguage and then InitOptions, so controls show the stored values on first
 * display.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace IconExtractor
{
    /// <summary>
    /// Options form
    /// </summary>
    public partial class FrmOptions : Form
    {
        #region "Member variable"

        /// <summary>
        /// Public so the caller can read it; set from the options, then true after a font is picked
        /// and false after a font reset.
        /// </summary>
        public bool m_bUseFontSettings;
        private ClassInit m_tLanguage;
        private ClassOptions m_tOptions;
        /// <summary>
        /// Working copy of the stored colors used for previewing on this form; it is never written
        /// back, because StoreOptions reads the swatch panels instead.
        /// </summary>
        private ClassFormColors m_tTempFormColors;
        /// <summary>
        /// Toggle for BtnColorsReset: true means the next click applies the light defaults, false
        /// means the dark set.
        /// </summary>
        private bool m_bDefaultColorReset;
        #endregion

        #region "Constructor"

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="tFont">Font of the form</param>
        /// <param name="tLanguage">Language class</param>
        /// <param name="tOptions">Options class</param>
        public FrmOptions(Font tFont, ClassInit tLanguage, ref ClassOptions tOptions)
        {
            // The font is applied after InitializeComponent, overriding the designer's font for
            // both the form and the background panel.
            InitializeComponent();
            Font = tFont;
            this.PnlBackground.Font = tFont;
            m_tLanguage = tLanguage;
            m_tOptions = tOptions;
            m_bDefaultColorReset = true;

            m_tTempFormColors = new ClassFormColors();

            // Copying keeps previews out of m_tOptions, so Cancel leaves the stored colors
            // untouched.
            this.m_tOptions.m_tFormColors.CopyTo(ref m_tTempFormColors);

            // The swatches are registered as excluded before colors are first applied to the form,
            // because their BackColor carries the chosen color and is read back later.
            this.m_tTempFormColors.AddExcludedControl(this.PnlColorEditFont);
            this.m_tTempFormColors.AddExcludedControl(this.PnlColorEdit);
            this.m_tTempFormColors.AddExcludedControl(this.PnlColorButtonFont);
            this.m_tTempFormColors.AddExcludedControl(this.PnlColorButton);
            this.m_tTempFormColors.AddExcludedControl(this.PnlColorControlFont);
            this.m_tTempFormColors.AddExcludedControl(this.PnlColorForm);
            this.m_tTempFormColors.AddExcludedControl(this.PnlColorPanel);

            m_tTempFormColors.AssignColorsToForm(this);

            this.m_bUseFontSettings = m_tOptions.m_bUseFontSettings;

            SetLanguage();
            // InitOptions reads this.Font, so it must run after the font is assigned above.
            InitOptions();
        }

        #endregion

        #region "Events"

        /// <summary>
        /// Choose a color
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PnlColorEditFont_Click(object sender, EventArgs e)
        {
            // A single handler serves all seven swatch panels, so sender is always one of them.
            Panel tempPanel = (System.Windows.Forms.Panel)sender;

            // Presetting the dialog makes it open on the swatch's current color.
            this.CldColor.Color = tempPanel.BackColor;

            if (this.CldColor.ShowDialog() == DialogResult.OK)
            {
                tempPanel.BackColor = this.CldColor.Color;

                // All seven swatches are copied, not just the one clicked, so the preview set
                // always matches every panel. A cancelled dialog skips this block entirely.
                m_tTempFormColors.SetColor(ClassFormColors.ColorType.EditFont, this.PnlColorEditFont.BackColor);
                m_tTempFormColors.SetColor(ClassFormColors.ColorType.Edit, this.PnlColorEdit.BackColor);
                m_tTempFormColors.SetColor(ClassFormColors.ColorType.ButtonFont, this.PnlColorButtonFont.BackColor);
                m_tTempFormColors.SetColor(ClassFormColors.ColorType.Button, this.PnlColorButton.BackColor);
                m_tTempFormColors.SetColor(ClassFormColors.ColorType.ControlFont, this.PnlColorControlFont.BackColor);
                m_tTempFormColors.SetColor(ClassFormColors.ColorType.Form, this.PnlColorForm.BackColor);
                m_tTempFormColors.SetColor(ClassFormColors.ColorType.Panel, this.PnlColorPanel.BackColor);

                m_tTempFormColors.AssignColorsToForm(this);
            }
        }

        /// <summary>
        /// Temporary reset to the default color
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnColorsReset_Click(object sender, EventArgs e)
        {
            // The action alternates: with the flag at its initial true, the first click gives the
            // default colors, the second the dark set, the third the defaults again.
            if (this.m_bDefaultColorReset)
            {
                this.m_bDefaultColorReset = false;

                m_tTempFormColors.ResetDefaultColors();
                m_tTempFormColors.ResetColors();
            }
            else
            {
                this.m_bDefaultColorReset = true;

                m_tTempFormColors.ResetDefaultColorsDark();
                m_tTempFormColors.ResetColors();
            }

            this.m_tTempFormColors.ResetColors();

            // The swatches are refreshed from the reset set, so a later StoreOptions saves the
            // reset colors.
            this.PnlColorEditFont.BackColor = this.m_tTempFormColors.GetColor(ClassFormColors.ColorType.EditFont);
            this.PnlColorEdit.BackColor = this.m_tTempFormColors.GetColor(ClassFormColors.ColorType.Edit);
            this.PnlColorButtonFont.BackColor = this.m_tTempFormColors.GetColor(ClassFormColors.ColorType.ButtonFont);
            this.PnlColorButton.BackColor = this.m_tTempFormColors.GetColor(ClassFormColors.ColorType.Button);
            this.PnlColorControlFont.BackColor = this.m_tTempFormColors.GetColor(ClassFormColors.ColorType.ControlFont);
            this.PnlColorForm.BackColor = this.m_tTempFormColors.GetColor(ClassFormColors.ColorType.Form);
            this.PnlColorPanel.BackColor = this.m_tTempFormColors.GetColor(ClassFormColors.ColorType.Panel);

            m_tTempFormColors.AssignColorsToForm(this);

            return;
        }


        /// <summary>
        /// Change the font of the main window
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnFont_Click(object sender, EventArgs e)
        {
            // Cancelling the font dialog changes nothing, including the font flag.
            if (this.FodFont.ShowDialog() == DialogResult.OK)
            {
                this.Font = this.FodFont.Font;
                this.PnlBackground.Font = this.Font;
                // The button caption shows the selected font's name.
                this.BtnFont.Text = this.Font.Name;

                this.m_bUseFontSettings = true;
            }

            return;
        }

        /// <summary>
        /// Restores the system icon-title font and marks the font as not user-chosen.
        /// </summary>
        private void BtnFontReset_Click(object sender, EventArgs e)
        {
            this.Font = SystemFonts.IconTitleFont;
            this.PnlBackground.Font = this.Font;
            // Syncing the dialog makes the next BtnFont click start from the reset font.
            this.FodFont.Font = this.Font;
            this.BtnFont.Text = this.Font.Name;
            this.m_bUseFontSettings = false;
        }

        #endregion

        #region "Helper functions"
        /// <summary>
        /// Initialize the controls with the options
        /// </summary>
        public void InitOptions()
        {
            // Swatches are filled from the stored options, which at construction hold the same
            // values as the preview copy.
            this.ChkClipboardAsText.Checked = this.m_tOptions.m_bClipboardAsText;

            this.PnlColorEditFont.BackColor = this.m_tOptions.m_tFormColors.GetColor(ClassFormColors.ColorType.EditFont);
            this.PnlColorEdit.BackColor = this.m_tOptions.m_tFormColors.GetColor(ClassFormColors.ColorType.Edit);
            this.PnlColorButtonFont.BackColor = this.m_tOptions.m_tFormColors.GetColor(ClassFormColors.ColorType.ButtonFont);
            this.PnlColorButton.BackColor = this.m_tOptions.m_tFormColors.GetColor(ClassFormColors.ColorType.Button);
            this.PnlColorControlFont.BackColor = this.m_tOptions.m_tFormColors.GetColor(ClassFormColors.ColorType.ControlFont);
            this.PnlColorForm.BackColor = this.m_tOptions.m_tFormColors.GetColor(ClassFormColors.ColorType.Form);
            this.PnlColorPanel.BackColor = this.m_tOptions.m_tFormColors.GetColor(ClassFormColors.ColorType.Panel);

            this.BtnFont.Text = this.Font.Name;
            // The font dialog opens on the form's current font.
            this.FodFont.Font = this.Font;

            return;
        }

        /// <summary>
        /// Store the options
        /// </summary>
        public void StoreOptions()
        {
            this.m_tOptions.m_bClipboardAsText = this.ChkClipboardAsText.Checked;

            //Color
            this.m_tOptions.m_tFormColors.SetColor(ClassFormColors.ColorType.EditFont, this.PnlColorEditFont.BackColor);
            this.m_tOptions.m_tFormColors.SetColor(ClassFormColors.ColorType.Edit, this.PnlColorEdit.BackColor);
            this.m_tOptions.m_tFormColors.SetColor(ClassFormColors.ColorType.ButtonFont, this.PnlColorButtonFont.BackColor);
            this.m_tOptions.m_tFormColors.SetColor(ClassFormColors.ColorType.Button, this.PnlColorButton.BackColor);
            this.m_tOptions.m_tFormColors.SetColor(ClassFormColors.ColorType.ControlFont, this.PnlColorControlFont.BackColor);
            this.m_tOptions.m_tFormColors.SetColor(ClassFormColors.ColorType.Form, this.PnlColorForm.BackColor);
            this.m_tOptions.m_tFormColors.SetColor(ClassFormColors.ColorType.Panel, this.PnlColorPanel.BackColor);

            //Windows font
            this.m_tOptions.m_bUseFontSettings = this.m_bUseFontSettings;
            // Name and size are stored even when m_bUseFontSettings is false; the flag is stored
            // with them.
            this.m_tOptions.m_sFontName = this.Font.Name;
            this.m_tOptions.m_fFontSize = this.Font.Size;

            return;
        }

        /// <summary>
        /// Language for this form
        /// </summary>
        private void SetLanguage()
        {
            // Each entry is looked up by a key of the form "FrmOptions.<control name>", and the
            // second argument is the fallback text.
            this.Text = this.m_tLanguage.EntryGetString("FrmOptions.Caption", "Options");

            this.ChkClipboardAsText.Text = this.m_tLanguage.EntryGetString("FrmOptions.ChkClipboardAsText", "Cut/copy/paste as text");

            this.LblColors.Text = this.m_tLanguage.EntryGetString("FrmOptions.LblColors", "Colors");
            this.LblFont.Text = this.m_tLanguage.EntryGetString("FrmOptions.LblFont", "Font");

            this.BtnOK.Text = this.m_tLanguage.EntryGetString("FrmOptions.BtnOK", "OK");
            this.BtnCancel.Text = this.m_tLanguage.EntryGetString("FrmOptions.BtnCancel", "Cancel");

            // The swatches carry no captions, so tooltips tell the user which color each one sets.
            this.TolTip.SetToolTip(this.PnlColorEditFont, this.m_tLanguage.EntryGetString("FrmOptions.PnlColorEditFont", "Input box font"));
            this.TolTip.SetToolTip(this.PnlColorEdit, this.m_tLanguage.EntryGetString("FrmOptions.PnlColorEdit", "Input box background"));
            this.TolTip.SetToolTip(this.PnlColorButtonFont, this.m_tLanguage.EntryGetString("FrmOptions.PnlColorButtonFont", "Button Font"));
            this.TolTip.SetToolTip(this.PnlColorButton, this.m_tLanguage.EntryGetString("FrmOptions.PnlColorButton", "Button background"));
            this.TolTip.SetToolTip(this.PnlColorControlFont, this.m_tLanguage.EntryGetString("FrmOptions.PnlColorControlFont", "Control font"));
            this.TolTip.SetToolTip(this.PnlColorForm, this.m_tLanguage.EntryGetString("FrmOptions.PnlColorForm", "Form background"));
            this.TolTip.SetToolTip(this.PnlColorPanel, this.m_tLanguage.EntryGetString("FrmOptions.PnlColorPanel", "Panel background"));

            this.TolTip.SetToolTip(this.BtnColorsReset, this.m_tLanguage.EntryGetString("FrmOptions.BtnColorsReset", "Reset/dark mode"));
            this.TolTip.SetToolTip(this.BtnFontReset, this.m_tLanguage.EntryGetString("FrmOptions.BtnFontReset", "Reset"));

            return;
        }

        #endregion
    }
}
