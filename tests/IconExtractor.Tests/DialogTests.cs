/*
 * Drives the main window through its menu handlers and checks the options, help and info dialogs
 * it opens. Each callback given to WhenDialogOpens is registered before the click that opens that
 * dialog, and it reads or changes the dialog's controls while the dialog is shown. The option
 * tests also start the program a second time to check what was kept, and construct FrmOptions
 * directly to check the colour reset.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace IconExtractor.Tests
{
    /// <summary>
    /// The options, help and info dialogs as the main window opens them.
    /// </summary>
    public class DialogTests : TestHelper
    {
        [Fact]
        public void OptionsOkAppliesColoursAndFontAndCancelChangesNothing()
        {
            FrmIconExtractor tForm = Start();
            Color tBackground = Field<Panel>(tForm, "PnlIconBackgroundColor").BackColor;
            Color tPreview = Color.Empty;
            // Inside the options callback, each colour or font callback is registered just before
            // the call that opens that dialog, so the registrations follow the order in which the
            // dialogs appear.
            WhenDialogOpens(tOptions =>
            {
                WhenDialogOpens(tColorDialog =>
                {
                    Field<ColorDialog>(tOptions, "CldColor").Color = Color.Red;
                    Press(tColorDialog, "OK");
                });
                // PnlColorButton is passed as sender, so the red chosen in the colour dialog
                // becomes the button colour, and the options form's own BtnOK already shows it as
                // a preview.
                Call(tOptions, "PnlColorEditFont_Click", Field<Panel>(tOptions, "PnlColorButton"), EventArgs.Empty);
                tPreview = Field<Button>(tOptions, "BtnOK").BackColor;
                WhenDialogOpens(tFontDialog =>
                {
                    Field<FontDialog>(tOptions, "FodFont").Font = new Font("DejaVu Sans Mono", 12F);
                    Press(tFontDialog, "OK");
                });
                Click(tOptions, "BtnFont_Click");
                Field<CheckBox>(tOptions, "ChkClipboardAsText").Checked = true;
                Field<Button>(tOptions, "BtnOK").PerformClick();
            });
            Click(tForm, "MenOptions_Click");
            // Colours are compared by ToArgb because Color.Equals also compares whether a colour
            // is named, so a colour read back unnamed would not equal Color.Red.
            Assert.Equal(Color.Red.ToArgb(), tPreview.ToArgb());
            Assert.Equal(Color.Red.ToArgb(), Field<Button>(tForm, "BtnCopy").BackColor.ToArgb());
            // Only the button colour was changed, so the icon background keeps the colour it had
            // before the dialog opened.
            Assert.Equal(tBackground, Field<Panel>(tForm, "PnlIconBackgroundColor").BackColor);
            Assert.True(tForm.m_tOptions.m_bClipboardAsText);
            Assert.Equal("DejaVu Sans Mono", tForm.Font.Name);

            // Blue is set on the swatch and then cancelled, so the main window must keep red.
            WhenDialogOpens(tOptions =>
            {
                Field<Panel>(tOptions, "PnlColorButton").BackColor = Color.Blue;
                Field<Button>(tOptions, "BtnCancel").PerformClick();
            });
            Click(tForm, "MenOptions_Click");
            Assert.Equal(Color.Red.ToArgb(), Field<Button>(tForm, "BtnCopy").BackColor.ToArgb());
            tForm.Close();

            // A second Start must show the same colour, clipboard flag, font name and size 12, so
            // OK also stored them.
            tForm = Start();
            Assert.Equal(Color.Red.ToArgb(), Field<Button>(tForm, "BtnCopy").BackColor.ToArgb());
            Assert.True(tForm.m_tOptions.m_bClipboardAsText);
            Assert.Equal("DejaVu Sans Mono", tForm.Font.Name);
            Assert.Equal(12F, tForm.Font.Size);
        }

        [Fact]
        public void ResetGivesTheDefaultColorsThenTheDarkOnes()
        {
            FrmIconExtractor tForm = Start();
            ClassOptions tStored = tForm.m_tOptions;
            // Red is set before FrmOptions is built, so its form swatch starts with the stored
            // colour.
            tStored.m_tFormColors.SetColor(ClassFormColors.ColorType.Form, Color.Red);
            FrmOptions tOptions = new FrmOptions(tForm.Font, tForm.m_tLanguage, ref tStored);
            Panel tSwatch = Field<Panel>(tOptions, "PnlColorForm");
            Assert.Equal(Color.Red, tSwatch.BackColor);

            // The first reset gives SystemColors.Control, the second a dark set with brightness
            // below 0.3; each time the form background follows the swatch.
            Click(tOptions, "BtnColorsReset_Click");
            Assert.Equal(SystemColors.Control.ToArgb(), tSwatch.BackColor.ToArgb());
            Assert.Equal(tSwatch.BackColor, tOptions.BackColor);

            Click(tOptions, "BtnColorsReset_Click");
            Assert.True(tSwatch.BackColor.GetBrightness() < 0.3);
            Assert.Equal(tSwatch.BackColor, tOptions.BackColor);
            // the swatches keep their own colours
            Assert.NotEqual(Field<Panel>(tOptions, "PnlColorEdit").BackColor, Field<Panel>(tOptions, "PnlColorEditFont").BackColor);
        }

        [Fact]
        public void HelpShowsTheUsageInTheCurrentLanguage()
        {
            FrmIconExtractor tForm = Start();
            // German.lng must hold 12 FrmHelp.Usage lines, the same count as the designer's
            // English lines.
            Call(tForm, "SetLanguage", tForm.m_tOptions.m_sHomeBase + "German.lng");
            string[] saLines = null;
            WhenDialogOpens(tHelp =>
            {
                saLines = Field<TextBox>(tHelp, "EdtUsage").Lines;
                tHelp.Close();
            });
            Click(tForm, "MenUsage_Click");
            Assert.Equal(12, saLines.Length);
            Assert.StartsWith("Öffnen:", saLines[0]);
        }

        [Fact]
        public void InfoShowsTheVersionAndBothPictures()
        {
            FrmIconExtractor tForm = Start();
            string sVersion = null;
            Image tIcon = null, tLogo = null;
            WhenDialogOpens(tInfo =>
            {
                sVersion = Field<Label>(tInfo, "LblVersion").Text;
                tIcon = Field<PictureBox>(tInfo, "PicIcon").Image;
                tLogo = Field<PictureBox>(tInfo, "PicLogo").Image;
                tInfo.Close();
            });
            Click(tForm, "MenInfo_Click");
            // The label joins the language text "Version", a space and Application.ProductVersion.
            Assert.Equal("Version 1.0.0", sVersion);
            Assert.NotNull(tIcon);
            Assert.NotNull(tLogo);
        }
    }
}
