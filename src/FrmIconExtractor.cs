/*
 * Runs the main window that pulls icons out of a chosen file, shows them as previews in a list
 * view and lets the user copy them to the clipboard or save them. A file reaches PerformSelectFile
 * from the open dialog, a drop, a recent-menu entry or the text box, and PerformExtractIcons then
 * hands the file name and icon type through fields to a worker thread. The worker fills m_tlIcons
 * through ClassIcon and adds each preview and list item on the UI thread with Invoke. TimExtract
 * polls the worker, re-enables the controls and ends the list update. Settings, the recent list
 * and the language are loaded from the options ini file at construction and written back when the
 * form closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using System.ComponentModel;
using System.IO;

namespace IconExtractor
{
    /// <summary>
    /// Position i means the same icon in m_tlIcons, in LisIcons.Items and in ImlIcons.Images,
    /// because the worker fills all three in one loop; copy, save and the preview copy rely on that
    /// match.
    /// </summary>
    public class FrmIconExtractor : System.Windows.Forms.Form
    {
        /// <summary>
        /// Settings object, loaded from the ini file in DialogInit and saved in FormClosing; it is
        /// passed by ref to the options and language dialogs.
        /// </summary>
        public ClassOptions m_tOptions = null;

        /// <summary>
        /// Translation strings; SetLanguage reads every caption from it, with an English fallback
        /// for any missing entry.
        /// </summary>
        public ClassInit m_tLanguage = null;

        /// <summary>
        /// Does the extraction, bitmap conversion and saving; its BackgroundColor is kept equal to
        /// the colour swatch and the stored option.
        /// </summary>
        ClassIcon m_tIconHandler = null;

        /// <summary>
        /// Filled by the worker thread through a ref argument, then read by copy and save on the UI
        /// thread.
        /// </summary>
        List<Icon> m_tlIcons = null;

        /// <summary>
        /// Translated error text, set in SetLanguage and shown once when any icon fails to save.
        /// </summary>
        string m_sMFailedToSave = "";

        /// <summary>
        /// Input for the worker, stored before the thread starts because the thread entry method
        /// takes no argument.
        /// </summary>
        string m_sExtractFileName = "";

        /// <summary>
        /// Icon type copied from the combo box on the UI thread before the worker starts, so the
        /// worker never reads the control.
        /// </summary>
        IconTypes m_tIconTypes = IconTypes.AssociatedIcon;

        /// <summary>
        /// Set by the Resize handler and handed to the window-position store on closing.
        /// </summary>
        bool m_bWasMaximized = false;

        /// <summary>
        /// Whether BeginUpdate was called on LisIcons for the current run. EndUpdate is then owed
        /// exactly once, by the timer, the Stop button or the next run.
        /// </summary>
        bool m_bFillListView = false;

        /// <summary>
        /// Set by Stop so the timer won't call EndPerformExtractIcons again for a run that Stop has
        /// already ended.
        /// </summary>
        bool m_bExtractionStopped = false;

        /// <summary>
        /// The current worker; null when none has been started or after it was aborted.
        /// </summary>
        Thread m_tThread = null;

        /// <summary>
        /// Holds the timer, image list and context menu, which Dispose releases together.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel PnlButtons;
        private System.Windows.Forms.MenuStrip MenMain;
        private System.Windows.Forms.ToolStripMenuItem MenFile;
        private System.Windows.Forms.ToolStripMenuItem MenExit;
        private System.Windows.Forms.Panel PnlTop;
        private System.Windows.Forms.Button BtnSelect;
        private System.Windows.Forms.TextBox EdtFileName;
        private System.Windows.Forms.Label LblFileName;
        private System.Windows.Forms.Button BtnExtract;
        private System.Windows.Forms.OpenFileDialog OpdFile;
        private System.Windows.Forms.ToolStripMenuItem MenOpen;
        private System.Windows.Forms.ToolStripMenuItem MenExtract;
        private System.Windows.Forms.ToolStripMenuItem MenSaveAs;
        private System.Windows.Forms.ToolStripSeparator MenFileLine01;
        private System.Windows.Forms.ListView LisIcons;
        private System.Windows.Forms.ColumnHeader ColNumber;
        private System.Windows.Forms.SaveFileDialog SvdFile;
        private System.Windows.Forms.ImageList ImlIcons;
        private System.Windows.Forms.Label LblIconCount;
        private System.Windows.Forms.Label LblIconBackgroundColor;
        private System.Windows.Forms.Panel PnlIconBackgroundColor;
        private System.Windows.Forms.ColorDialog CldColor;
        private System.Windows.Forms.ToolStripMenuItem MenEdit;
        private System.Windows.Forms.ToolStripMenuItem MenSelectAll;
        private System.Windows.Forms.ToolStripMenuItem MenInvertSelection;
        private System.Windows.Forms.ToolStripMenuItem MenCopy;
        private System.Windows.Forms.ToolStripMenuItem MenRecent;
        private System.Windows.Forms.ToolStripSeparator MenRecentLine;
        private System.Windows.Forms.ToolStripMenuItem MenClear;
        private System.Windows.Forms.ToolStripMenuItem MenDeactivate;
        private System.Windows.Forms.ToolStripSeparator MenFileLine02;
        private System.Windows.Forms.ToolStripMenuItem MenView;
        private System.Windows.Forms.ToolStripMenuItem MenLanguage;
        private System.Windows.Forms.ToolStripMenuItem MenHelp;
        private System.Windows.Forms.ToolStripMenuItem MenUsage;
        private System.Windows.Forms.ToolStripSeparator MenHelpLine01;
        private System.Windows.Forms.ToolStripMenuItem MenInfo;
        private System.Windows.Forms.ContextMenuStrip PopMain;
        private System.Windows.Forms.ToolStripMenuItem PopSelectAll;
        private System.Windows.Forms.ToolStripMenuItem PopInvertSelection;
        private System.Windows.Forms.ToolStripMenuItem PopCopy;
        private System.Windows.Forms.ToolStripMenuItem PopSaveAs;
        private System.Windows.Forms.Button BtnCopy;
        private System.Windows.Forms.ToolStripMenuItem MenCopyGeneratedImage;
        private System.Windows.Forms.ToolStripMenuItem PopCopyGeneratedImage;
        private System.Windows.Forms.Label LblIconType;
        private System.Windows.Forms.ComboBox CbbIconType;
        private System.Windows.Forms.Button BtnSaveAs;
        private System.Windows.Forms.ToolStripMenuItem MenOptions;
        private System.Windows.Forms.Button BtnStop;
        private System.Windows.Forms.Timer TimExtract;

        #region Initializing

        //-----------------------------------------------------------------------------
        // Purpose: Constructor. Puts the form together for start
        //-----------------------------------------------------------------------------
        public FrmIconExtractor()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // All helpers are created before DialogInit, which uses every one of them.
            m_tlIcons = new List<Icon>();
            m_tIconHandler = new ClassIcon();
            m_tOptions = new ClassOptions();
            // Built with the charset from default options; DialogInit sets the charset again once
            // the ini file has been read.
            m_tLanguage = new ClassInit(false, m_tOptions.m_sCharsetInternal);
            m_tThread = null;
            // work around the flickering of the listview
            LisIcons.GetType().GetProperty("DoubleBuffered", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(LisIcons, true, null);

            // Must run after InitializeComponent, because it writes into the designer controls.
            DialogInit();
        }


        //-----------------------------------------------------------------------------
        // Purpose: Initializes some variables.
        //-----------------------------------------------------------------------------
        void DialogInit()
        {
            // Runs before the ini path is built, since that path is taken from m_sAppDir.
            m_tOptions.InitHomeFolders(true);

            m_tOptions.m_sIniFile = m_tOptions.m_sAppDir + ClassOptions.ICONEX_FILE;

            m_bWasMaximized = false;

            // Everything below reads values from the options, so the ini file has to be loaded
            // first.
            m_tOptions.LoadIniFile(m_tOptions.m_sIniFile);

            // Brings the language object created in the constructor in line with the charset read
            // from the ini file.
            m_tLanguage.SetCharset(m_tOptions.m_sCharsetInternal);

            // An empty stored name makes SetLanguageMenu use the default from the languages list.
            SetLanguageMenu(m_tOptions.m_sLanguageName);

            // set the last window position
            m_tOptions.m_tWindowPos.SetToForm(this);

            // load and set some recent menu entries
            for (int i = 0; i < ClassOptions.ICONEX_MAX_RECENT; i++)
            {
                // With bOnTop false each entry goes below the ones before it, so the saved order
                // is kept; empty slots are skipped by AddRecent. MenDeactivate is checked only
                // after this loop, so the saved entries are loaded even when the recent list is
                // deactivated.
                AddRecent(m_tOptions.m_saRecentFiles[i], false);
            }
            // From here on AddRecent ignores new files if the stored setting is on.
            MenDeactivate.Checked = m_tOptions.m_bDeactivateRecent;

            // The default icon type
            CbbIconType.SelectedIndex = (int)m_tOptions.m_tIconType;

            // the default font
            if (!m_tOptions.m_bUseBuildInFont)
            {
                // With the built-in font the designer font stays; otherwise the system icon-title
                // font is used, or the configured font with the icon-title font as fallback.
                if (!m_tOptions.m_bUseFontSettings)
                {
                    this.Font = SystemFonts.IconTitleFont;
                }
                else
                {
                    this.Font = m_tOptions.CreateFont(m_tOptions.m_sFontName, m_tOptions.m_fFontSize, SystemFonts.IconTitleFont);
                }
                // The chosen font is written back into the options.
                m_tOptions.m_tFont = this.Font;
            }

            // Menus take the system menu font whatever the form font is.
            MenMain.Font = SystemFonts.MenuFont;
            PopMain.Font = SystemFonts.MenuFont;

            // Background color of associated icons
            PnlIconBackgroundColor.BackColor = m_tOptions.m_tIconBackgroundColor;
            // The handler renders later previews on this colour, so it has to match the swatch.
            m_tIconHandler.BackgroundColor = m_tOptions.m_tIconBackgroundColor;
            // Excluded so that AssignColorsToForm in ApplyOptions below won't paint over the
            // swatch that shows the chosen colour.
            m_tOptions.m_tFormColors.AddExcludedControl(PnlIconBackgroundColor);

            ApplyOptions();
        }

        //-----------------------------------------------------------------------------
        // Purpose: Apply new colors.
        //-----------------------------------------------------------------------------
        void ApplyOptions()
        {
            // Also called after the options dialog closes with OK, to repaint the form in the new
            // colours.
            m_tOptions.m_tFormColors.AssignColorsToForm(this);
        }

        //-----------------------------------------------------------------------------
        // Purpose: React on resize, remember maximized state.
        //-----------------------------------------------------------------------------
        private void FrmIconExtractor_Resize(object sender, EventArgs e)
        {
            // Maximizing sets the flag.
            if (WindowState == FormWindowState.Maximized)
            {
                m_bWasMaximized = true;
            }
            else
            {
                // Only a restore to normal clears the flag; minimizing keeps it, so a maximized
                // window that is minimized and then closed is still stored as maximized.
                if ((WindowState != FormWindowState.Minimized) && (m_bWasMaximized == true))
                {
                    m_bWasMaximized = false;
                }
            }
        }
        #endregion

        #region Processing

        //-----------------------------------------------------------------------------
        // Purpose: Closing the application.
        //-----------------------------------------------------------------------------
        private void FrmIconExtractor_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // A running extraction is stopped, so its worker doesn't wait on the closed form.
            if (TimExtract.Enabled == true) BtnStop_Click(sender, e);

            // update position and size of window
            m_tOptions.m_tWindowPos.GetFromForm(this, m_bWasMaximized);

            // save icon type
            m_tOptions.m_tIconType = (IconTypes)CbbIconType.SelectedIndex;

            // update recent files
            for (int i = 0; i < ClassOptions.ICONEX_MAX_RECENT; i++)
            {
                // Every slot is cleared first, so files that are no longer in the menu don't
                // survive in the ini file.
                m_tOptions.m_saRecentFiles[i] = "";
            }
            // Recent files sit at the top of the drop-down, above MenRecentLine, MenClear and
            // MenDeactivate.
            for (int i = 0; i < MenRecent.DropDownItems.Count; i++)
            {
                // The walk stops at the separator, at any untagged item, or once the stored limit
                // of slots is full.
                if (MenRecent.DropDownItems[i] == MenRecentLine) break;
                if (MenRecent.DropDownItems[i].Tag == null) break;
                if (i >= ClassOptions.ICONEX_MAX_RECENT) break;
                m_tOptions.m_saRecentFiles[i] = MenRecent.DropDownItems[i].Tag.ToString();
            }

            // Written last, after the window position, icon type and recent files are in the
            // options.
            m_tOptions.SaveIniFile(m_tOptions.m_sIniFile);
        }

        //-----------------------------------------------------------------------------
        // Purpose: File has been droped.
        //-----------------------------------------------------------------------------
        private void FrmIconExtractor_DragDrop(object sender, DragEventArgs e)
        {
            // FileDrop data is an array of path strings.
            String[] saFileNames = (String[])e.Data.GetData(DataFormats.FileDrop);
            bool bFilter = false;
            // Index 1 is the "(*.*)" filter of the open dialog; any other index makes drops accept
            // only names whose lowercased extension equals ICONEX_FILETYPE_DLL or
            // ICONEX_FILETYPE_EXE.
            if (OpdFile.FilterIndex != 1) bFilter = true;

            for (int i = 0; i < saFileNames.Length; ++i)
            {
                String sFileName = saFileNames[i];
                String sExtension = System.IO.Path.GetExtension(sFileName).ToLower();

                // Folders and missing paths are skipped, so the next dropped name gets its turn.
                if (!System.IO.File.Exists(sFileName)) continue;
                if (bFilter)
                {
                    if ((sExtension != ClassOptions.ICONEX_FILETYPE_DLL) && (sExtension != ClassOptions.ICONEX_FILETYPE_EXE))
                        continue;
                }
                // The first file that passes is opened and the loop ends, so one drop starts at
                // most one extraction.
                PerformSelectFile(sFileName, true);
                AddRecent(sFileName, true);
                break;
            }
        }

        //-----------------------------------------------------------------------------
        // Purpose: Drag and drop.
        //-----------------------------------------------------------------------------
        void FrmIconExtractor_DragEnter(object sender, DragEventArgs e)
        {
            // Any dragged data is offered the copy effect; the drop handler reads only the
            // file-drop list.
            e.Effect = DragDropEffects.Copy;
        }

        #endregion

        #region Menu

        //-----------------------------------------------------------------------------
        // Purpose:  File menu: open a file.
        //-----------------------------------------------------------------------------
        private void MenOpen_Click(object sender, EventArgs e)
        {
        // A cancelled dialog changes nothing.
        if (OpdFile.ShowDialog() == DialogResult.OK)
            {
                // The path comes from the dialog, so PerformSelectFile finds it and puts it in the
                // text box before extracting.
                PerformSelectFile(OpdFile.FileName, true);
                AddRecent(OpdFile.FileName, true);
            }
        }

        //-----------------------------------------------------------------------------
        // Purpose:  File menu: extract icons.
        //-----------------------------------------------------------------------------
        private void MenExtract_Click(object sender, EventArgs e)
        {
            // The text box is used as typed. Unlike PerformSelectFile, no existence check is made
            // here.
            PerformExtractIcons(EdtFileName.Text, true);
        }

        //-----------------------------------------------------------------------------
        // Purpose:  File menu: save icons.
        //-----------------------------------------------------------------------------
        private void MenSaveAs_Click(object sender, EventArgs e)
        {
        // The chosen name is the name for the first selected icon; PerformSaveIcons derives names
        // for the rest.
        if (SvdFile.ShowDialog() == DialogResult.OK)
            {
                // False when at least one selected icon failed; one message covers all failures.
                if (!PerformSaveIcons(SvdFile.FileName))
                {
                    FrmMessageBox tMessageBox = new FrmMessageBox(this.Font, m_tLanguage, m_tOptions, this);
                    tMessageBox.DoMessageBox(m_sMFailedToSave, FrmMessageBox.MessageBoxType.MBT_ERROR);
                    // The modal box is disposed as soon as it returns.
                    tMessageBox.Dispose();
                }
            }
        }

        //-----------------------------------------------------------------------------
        // Purpose:  File menu: recent files.
        //-----------------------------------------------------------------------------
        private void MenRecent_Click(object sender, EventArgs e)
        {
            // Any exception from the cast or from selecting the file is swallowed, so a failing
            // entry does nothing.
            try
            {
                ToolStripMenuItem menItem = (ToolStripMenuItem)sender;
                // Tag holds the full path; Text shows only the file name.
                PerformSelectFile(menItem.Tag.ToString(), true);
                // PerformSelectFile returns early for a missing file, but the entry is still moved
                // to the top here.
                AddRecent(menItem.Tag.ToString(), true);
            }
            catch (Exception)
            {
            }
        }

        //-----------------------------------------------------------------------------
        // Purpose: Add file to recent menu entry.
        //-----------------------------------------------------------------------------
        void AddRecent(String sFileName, bool bOnTop)
        {
            // Nothing is added while the list is deactivated, and null or empty names are ignored.
            if (MenDeactivate.Checked) return;
            if (sFileName == null) return;
            if (sFileName == "") return;
            ToolStripMenuItem newItem = new ToolStripMenuItem();
            newItem.Text = System.IO.Path.GetFileName(sFileName);
            // Only the Tag keeps the full path; it is what duplicate checks and saving read.
            newItem.Tag = sFileName;
            newItem.Click += new EventHandler(this.MenRecent_Click);
            // remove file name in recent menu if exists
            for (int i = 0; i < MenRecent.DropDownItems.Count; i++)
            {
                if (MenRecent.DropDownItems[i].Tag != null)
                {
                    if (MenRecent.DropDownItems[i].Tag.ToString() == sFileName)
                    {
                        // An existing entry with the same path is removed first, so each path
                        // appears once; the compare is an exact string match.
                        MenRecent.DropDownItems.RemoveAt(i);
                        break;
                    }
                }
            }
            // add recent menu item
            if (bOnTop || (MenRecent.DropDownItems.Count == 3))
                MenRecent.DropDownItems.Insert(0, newItem);
            else
                MenRecent.DropDownItems.Insert(MenRecent.DropDownItems.Count - 3, newItem);
            // The drop-down holds the files plus three fixed items, and inserting on top at 0 or
            // else at Count - 3 just above the separator keeps the files first. Going over the
            // limit removes the item at Count - 4, the last file. Example with a limit of 4: four
            // files give 7 items, a fifth on top makes 8 > 7, and index 4, the oldest file, goes.
            if (MenRecent.DropDownItems.Count > ClassOptions.ICONEX_MAX_RECENT + 3)
            MenRecent.DropDownItems.RemoveAt(MenRecent.DropDownItems.Count - 4);
        }

        //-----------------------------------------------------------------------------
        // Purpose:   Recent menu: clear.
        //-----------------------------------------------------------------------------
        private void MenClear_Click(object sender, EventArgs e)
        {
            // Removes from the front until the separator reaches index 0; iCount only bounds the
            // loop.
            int iCount = MenRecent.DropDownItems.Count;
            for (int i = 0; i < iCount; i++)
            {
                if (MenRecent.DropDownItems[0] == MenRecentLine)
                    break;
                MenRecent.DropDownItems.RemoveAt(0);
            }
        }

        //-----------------------------------------------------------------------------
        // Purpose: Recent menu: Activate/Deactivate.
        //-----------------------------------------------------------------------------
        private void MenDeactivate_Click(object sender, EventArgs e)
        {
            // Existing entries stay in the menu; only later additions are blocked, and the stored
            // flag follows the check mark.
            MenDeactivate.Checked = !MenDeactivate.Checked;
            m_tOptions.m_bDeactivateRecent = MenDeactivate.Checked;
        }

        //-----------------------------------------------------------------------------
        // Purpose:  File menu: quit.
        //-----------------------------------------------------------------------------
        private void MenExit_Click(object sender, EventArgs e)
        {
            Close();
        }


        //-----------------------------------------------------------------------------
        // Purpose: Edit menu: Select all.
        //-----------------------------------------------------------------------------
        private void MenSelectAll_Click(object sender, EventArgs e)
        {
            // Each item is selected one by one; an empty list does nothing.
            for (int i = 0; i < LisIcons.Items.Count; i++)
            {
                LisIcons.Items[i].Selected = true;
            }
        }

        //-----------------------------------------------------------------------------
        // Purpose: Edit menu: Invert selection.
        //-----------------------------------------------------------------------------
        private void MenInvertSelection_Click(object sender, EventArgs e)
        {
            // Every item flips its own state, so selected and unselected swap in one pass.
            for (int i = 0; i < LisIcons.Items.Count; i++)
            {
                if (LisIcons.Items[i].Selected == true)
                {
                    LisIcons.Items[i].Selected = false;
                }
                else
                {
                    LisIcons.Items[i].Selected = true;
                }
            }
        }


        //-----------------------------------------------------------------------------
        // Purpose: Edit menu: Copy the selected icon, the first one if none is selected.
        //-----------------------------------------------------------------------------
        private void MenCopy_Click(object sender, EventArgs e)
        {
        // Only "Contained icons (all sizes)" uses GetIconAsBitmap. The other types use
        // GetIconAsBitmapSimple.
        bool bExtract = ((IconTypes)CbbIconType.SelectedIndex != IconTypes.AllContainedIcons);
        // With nothing selected the first icon is copied.
        bool bNoSelection = ((LisIcons.SelectedItems == null) || (LisIcons.SelectedItems.Count == 0));
        for (int i = 0; i < LisIcons.Items.Count; i++)
            {
                // The loop breaks after the first match, so of several selected icons only the
                // lowest position is copied.
                if (LisIcons.Items[i].Selected || bNoSelection)
                {
                    // Guards the index into m_tlIcons, which the worker fills separately from the
                    // list.
                    if (i < m_tlIcons.Count)
                    {
                        Bitmap tBitmap;
                    // Bitmap is made from the icon itself, not from the scaled preview.
                    if (bExtract)
                        tBitmap = m_tIconHandler.GetIconAsBitmapSimple(m_tlIcons[i]);
                    else
                        tBitmap = m_tIconHandler.GetIconAsBitmap(m_tlIcons[i]);
                    // With the text option on, the bitmap is put on the clipboard as text through
                    // the options helper instead of as an image.
                    if (!m_tOptions.m_bClipboardAsText)
                        {
                            if (tBitmap != null)
                            {
                                Clipboard.SetImage(tBitmap);
                            }
                        }
                        else
                        {
                            if (tBitmap != null)
                            {
                                m_tOptions.SaveToClipboardTextFromBitmap(tBitmap);
                            }
                        }
                        break;
                    }
                }
            }
        }

        //-----------------------------------------------------------------------------
        // Purpose: Edit menu: copy generated image.
        //-----------------------------------------------------------------------------
        private void MenCopyGeneratedImage_Click(object sender, EventArgs e)
        {
        // Copies the scaled preview from ImlIcons instead of the icon, and, unlike MenCopy, needs
        // a selection.
        for (int i = 0; i < LisIcons.Items.Count; i++)
            {
                if (LisIcons.Items[i].Selected)
                {
                    // Guards against items whose preview is not in the image list.
                    if (i < ImlIcons.Images.Count)
                    {
                        if (!m_tOptions.m_bClipboardAsText)
                        {
                            Clipboard.SetImage(ImlIcons.Images[i]);
                        }
                        else
                        {
                            // A new Bitmap is made from the preview because the text helper takes
                            // a Bitmap.
                            m_tOptions.SaveToClipboardTextFromBitmap(new Bitmap(ImlIcons.Images[i]));
                        }
                        break;
                    }
                }
            }
        }

        //-----------------------------------------------------------------------------
        // Purpose: Edit menu: options.
        //-----------------------------------------------------------------------------
        void MenOptions_Click(object sender, EventArgs e)
        {
        // Options go to the dialog by ref; InitOptions loads them into its controls before it is
        // shown.
        FrmOptions tOptions = new FrmOptions(this.Font, m_tLanguage, ref m_tOptions);

                                tOptions.InitOptions();
            // StoreOptions runs only on OK; the form then takes over the dialog's font and
            // repaints in the stored colours.
            if (tOptions.ShowDialog() == DialogResult.OK)
                {
                tOptions.StoreOptions();
                    this.Font = tOptions.Font;
                    ApplyOptions();
                }
                // Disposed on both OK and cancel.
                tOptions.Dispose();
            }
            
        //-----------------------------------------------------------------------------
        // Purpose: View Menu: Language.
        //-----------------------------------------------------------------------------
        public void MenLanguage_Click(object sender, EventArgs e)
        {
        // The language dialog also gets the options by ref.
        FrmLanguage tLanguages = new FrmLanguage(this.Font, ref m_tOptions);

            // On OK the picked file is stored and all captions are read again from it.
            if (tLanguages.ShowDialog() == DialogResult.OK)
            {
                m_tOptions.m_sLanguageFile = tLanguages.m_sCurrentLanguageFile;
                SetLanguage(m_tOptions.m_sLanguageFile);
            }
            tLanguages.Dispose();
        }

        //-----------------------------------------------------------------------------
        // Purpose: ? menu: Usage.
        //-----------------------------------------------------------------------------
        private void MenUsage_Click(object sender, EventArgs e)
        {
            // Help runs modally and is disposed when it closes.
            FrmHelp tHelp = new FrmHelp(this.Font, m_tLanguage, m_tOptions);

            tHelp.ShowDialog();
            tHelp.Dispose();
        }

        //-----------------------------------------------------------------------------
        // Purpose: ? menu: Info.
        //-----------------------------------------------------------------------------
        private void MenInfo_Click(object sender, EventArgs e)
        {
        // Info runs modally and is disposed when it closes.
        FrmInfo tInfo = new FrmInfo(this.Font, m_tLanguage, m_tOptions);

                tInfo.ShowDialog();
                tInfo.Dispose();
        }
        #endregion

        //-----------------------------------------------------------------------------
        // Purpose: Stops extracting the icons.
        //-----------------------------------------------------------------------------
        private void BtnStop_Click(object sender, EventArgs e)
        {
            // The worker is aborted only while alive; if Abort throws, the reference is dropped
            // anyway.
            try
            {
                if ((m_tThread != null) && (m_tThread.IsAlive == true))
                {
                    m_tThread.Abort();
                    m_tThread = null;
                }
            }
            catch(Exception) 
            {
                m_tThread = null;
            }

            // Tells the next timer tick that this run has been ended here.
            m_bExtractionStopped = true;

            // The timer is switched off before the controls come back, so no tick runs on the
            // stopped run.
            TimExtract.Enabled = false;
            EnableButtons(true);

            // Balances the worker's BeginUpdate once; the count shows the items added before the
            // stop.
            if (m_bFillListView == true)
            {
                LblIconCount.Text = "[ " + LisIcons.Items.Count.ToString() + " ]";
                LisIcons.EndUpdate();
            }
        }

        //-----------------------------------------------------------------------------
		// Purpose: Checks the extraction thread.
		//-----------------------------------------------------------------------------
        private void TimExtract_Tick(object sender, EventArgs e)
        {
            // Each tick polls the worker; once it is gone or finished, the timer turns itself off
            // and controls return.
            if ((m_tThread == null) || (m_tThread.IsAlive == false))
            {
                TimExtract.Enabled = false;
                EnableButtons(true);

                // A stopped run already got its EndUpdate from BtnStop_Click.
                if (m_bExtractionStopped == false)
                {
                    EndPerformExtractIcons();
                }
            }
            // Updated on every tick, so the count grows while the worker adds items.
            LblIconCount.Text = "[ " + LisIcons.Items.Count.ToString() + " ]";
        }

        //-----------------------------------------------------------------------------
        // Purpose: Handles the icon background color.
        //-----------------------------------------------------------------------------
        private void PnlIconBackgroundColor_Click(object sender, EventArgs e)
        {
            // The dialog opens on the current colour.
            CldColor.Color = PnlIconBackgroundColor.BackColor;
					
            // On OK the colour goes to the swatch, the icon handler and the options; previews
            // already in the list keep their old background until the next extraction.
            if (CldColor.ShowDialog() == DialogResult.OK)
            {
                PnlIconBackgroundColor.BackColor = CldColor.Color;
                m_tIconHandler.BackgroundColor = CldColor.Color;
                m_tOptions.m_tIconBackgroundColor = CldColor.Color;
            }
        }

        //-----------------------------------------------------------------------------
        // Purpose: List of icons key up.
        //-----------------------------------------------------------------------------
        private void LisIcons_KeyUp(object sender, KeyEventArgs e)
        {
            // Ctrl+A selects all, Ctrl+Shift+A inverts the selection, and Ctrl+C copies, which like
            // the Edit menu is off while the worker fills the icon list.
            if ((e.Control == true) && (e.Shift == false) && (e.KeyCode == Keys.A))
            {
                MenSelectAll_Click(sender, e);
            }
            else if ((e.Control == true) && (e.Shift == true) && (e.KeyCode == Keys.A))
            {
                MenInvertSelection_Click(sender, e);
            }
            else if ((e.Control == true) && (e.Shift == false) && (e.KeyCode == Keys.C) && (MenEdit.Enabled == true))
            {
                MenCopy_Click(sender, e);
            }
        }
        #region Tasks

        //-----------------------------------------------------------------------------
        // Purpose: Selects a file and it's icons.
        //-----------------------------------------------------------------------------
        void PerformSelectFile(String sFileName, bool bExtractIcons)
        {
            // A missing file is ignored and leaves the text box as it was.
            if (System.IO.File.Exists(sFileName) == false) return;

            // Shown in the text box so Extract can run the same file again.
            EdtFileName.Text = sFileName;

            if (bExtractIcons == true)
            {
                PerformExtractIcons(sFileName, true);
            }
        }

        //-----------------------------------------------------------------------------
        // Purpose: Saves the icons.
        //-----------------------------------------------------------------------------
        bool PerformSaveIcons(string sFileName)
        {
			// True until any save fails; with nothing selected nothing is written and true comes
			// back.
			bool bResult = true;	
            string sSaveFileName = "";
            // The extension is lowercased and reused for every derived name.
            string sExtension = System.IO.Path.GetExtension(sFileName).ToLower();
            string sFileNameWithoutExtension = System.IO.Path.GetFileNameWithoutExtension(sFileName);
            // AddPathSeparator lets the directory be joined directly with a file name.
            string sPath = m_tOptions.AddPathSeparator(System.IO.Path.GetDirectoryName(sFileName));

            // The first selected icon takes the chosen name unchanged.
            bool bFirst = true;
            // This matches MenCopy: only AllContainedIcons asks SaveIconToFile for the
            // non-extracted form.
            bool bExtract = ((IconTypes)CbbIconType.SelectedIndex != IconTypes.AllContainedIcons);
            for (int i = 0; i < LisIcons.Items.Count; i++)
            {
                if (LisIcons.Items[i].Selected == true)
                {
                    if (bFirst == false)
                    {
                        // Later icons get the base name plus the item's 1-based number, e.g.
                        // app.ico with items 1, 3 and 4 selected writes app.ico, app3.ico and
                        // app4.ico.
                        sSaveFileName = sPath + sFileNameWithoutExtension + LisIcons.Items[i].Text + sExtension;
                    }
                    else
                    {
                        sSaveFileName = sFileName;
                    }
                    // One failed icon doesn't stop the rest; it only makes the result false.
                    if (m_tIconHandler.SaveIconToFile(m_tlIcons[i], sSaveFileName, bExtract) == false)
                    {
						bResult = false;
					}
                    bFirst = false;
                }
            }
			return bResult;
        }

        //-----------------------------------------------------------------------------
        // Purpose: Extracts the icons in a thread.
        //-----------------------------------------------------------------------------
        void PerformExtractIcons(String sFileName, bool bFillListView)
        {
            // A worker that is still alive is aborted before a new one starts.
            try
            {
                if ((m_tThread != null) && (m_tThread.IsAlive == true))
                {
                    m_tThread.Abort();
                    m_tThread = null;
                }
                // A run the timer hasn't ended yet is ended as the timer does, after what its
                // worker still queued has run, so its BeginUpdate is balanced before the next one
                // and none of its icons stays in the image list.
                if (TimExtract.Enabled == true)
                {
                    TimExtract.Enabled = false;
                    Application.DoEvents();
                    EndPerformExtractIcons();
                }

                // These fields are the worker's input; they are set before the thread starts and
                // read only by it.
                m_sExtractFileName = sFileName;
                m_tIconTypes = (IconTypes)CbbIconType.SelectedIndex;
                m_bFillListView = bFillListView;

                if (m_bFillListView == true)
                {
                    // Emptied so that preview i lands at image index i, which the worker assigns.
                    ImlIcons.Images.Clear();
                    if (m_tIconTypes == IconTypes.AllContainedIcons)
                    {
                        // All-sizes previews get 256x256 slots; the other types use 32x32.
                        ImlIcons.ImageSize = new Size(256, 256);
                    }
                    else
                    {
                        ImlIcons.ImageSize = new Size(32, 32);
                    }
                }

                // Controls are disabled and the flag reset before the timer starts, so the first
                // tick sees this run.
                m_tThread = new Thread(StartPerformExtractIcons);
                EnableButtons(false);
                m_bExtractionStopped = false;
                TimExtract.Enabled = true;
                // Lets the disabled controls and the Stop button paint before the worker starts.
                Application.DoEvents();

                // Started last, after every field it reads is set.
                m_tThread.Start();
            }
            catch (Exception)
            {
                EnableButtons(false);
                TimExtract.Enabled = false;
                m_tThread = null;
            }
        }

        //-----------------------------------------------------------------------------
        // Purpose: Extracts the icons.
        //-----------------------------------------------------------------------------
        void StartPerformExtractIcons()
        {
            // Runs on the worker thread; controls are touched only through Invoke.
            Bitmap tBitmap;
            ListViewItem tItem;

            // Only the all-sizes type asks for every contained size; every other type has its
            // previews scaled to the image list size.
            bool bAllContained = (m_tIconTypes == IconTypes.AllContainedIcons);
            bool bResizeImageSize = (m_tIconTypes != IconTypes.AllContainedIcons);

            // The associated icon comes from a separate call; both calls fill m_tlIcons through
            // ref.
            if (m_tIconTypes == IconTypes.AssociatedIcon)
                m_tIconHandler.GetAssociatedIcon(m_sExtractFileName, ref m_tlIcons);
            else
            m_tIconHandler.GetContainedIcons(m_sExtractFileName, ref m_tlIcons, bAllContained);

            // Invoke waits for the UI thread, so BeginUpdate and Clear happen before any item is
            // added.
            this.Invoke((MethodInvoker)delegate
            {
                LisIcons.BeginUpdate();
                LisIcons.Items.Clear();
            });

            for (int i = 0; i < m_tlIcons.Count; i++)
            {
                // Text is the 1-based number that PerformSaveIcons adds to derived file names.
                tItem = new ListViewItem((i + 1).ToString());
                // Rendered on the worker at the slot size chosen in PerformExtractIcons.
                tBitmap = m_tIconHandler.GetIconAsBitmap(m_tlIcons[i], ImlIcons.ImageSize.Width, ImlIcons.ImageSize.Height, bResizeImageSize);
                // Matches the index the preview gets because the image list was emptied before the
                // run and images are added in order.
                tItem.ImageIndex = i;
                // Invoke is synchronous, so tItem and tBitmap captured here aren't overwritten
                // before the UI thread uses them.
                this.Invoke((MethodInvoker)delegate
                {
                    ImlIcons.Images.Add(tBitmap);
                    LisIcons.Items.Add(tItem);
                });
            }
        }

        //-----------------------------------------------------------------------------
        // Purpose: Called when the extraction thread is finished.
        //-----------------------------------------------------------------------------
        void EndPerformExtractIcons()
        {
            // EndUpdate only when this run was set to fill the list.
            if (m_bFillListView == true)
            {
                LisIcons.EndUpdate();
            }
        }

        //-----------------------------------------------------------------------------
        // Purpose: Enable or disable the buttons.
        //-----------------------------------------------------------------------------
        void EnableButtons(bool bEnable)
        {
            // The Help menu is not in this list, so it stays usable during a run.
            PnlTop.Enabled = bEnable;
            BtnCopy.Enabled = bEnable;
            BtnSaveAs.Enabled = bEnable;
            MenFile.Enabled = bEnable;
            MenEdit.Enabled = bEnable;
            MenView.Enabled = bEnable;
            PopMain.Enabled = bEnable;

            // Stop shows only while the other controls are disabled.
            BtnStop.Visible = (bEnable == false);
        }

        //-----------------------------------------------------------------------------
        // Purpose: Sets the language menu.
        //-----------------------------------------------------------------------------
        void SetLanguageMenu(string sDefLanguage)
        {
            string sName = "";
            string sFileName = "";

            // Separate reader for the languages list, so m_tLanguage holds only translation
            // strings.
            ClassInit tIni = new ClassInit(false, m_tOptions.m_sCharsetInternal);

            // The languages list sits in m_sHomeBase.
            m_tOptions.m_sLanguagesFile = m_tOptions.m_sHomeBase + ClassOptions.LANGUAGE_FILE;
            // clear language
            m_tOptions.m_sLanguageFile = "";
            // Applies captions from m_tLanguage as it stands, English fallbacks where it has no
            // entry, so the menus are set even if the list can't be loaded.
            SetLanguage("");
            // Set menu
            if (tIni.LoadFromFile(m_tOptions.m_sLanguagesFile, true) == true)
            {
                // default language
                if (sDefLanguage == "")
                {
                    // An empty name falls back to the default named in the list file.
                    sDefLanguage = tIni.EntryGetString(ClassOptions.LANGUAGE_DEFAULT, "");
                }

                // search the default language
                if (m_tOptions.m_sLanguageFile == "")
                {
                    // Name and file entries are read as parallel sequences; the walk stops at the
                    // first pair where either is empty.
                    sName = tIni.EntryGetString(ClassOptions.LANGUAGE_NAME, "");
                    sFileName = tIni.EntryGetString(ClassOptions.LANGUAGE_FILENAME, "");
                    while ((sName != "") && (sFileName != ""))
                    {
                        if (sName == sDefLanguage)
                        {
                            // File names in the list are relative to m_sHomeBase.
                            m_tOptions.m_sLanguageFile = (m_tOptions.m_sHomeBase + sFileName);
                            m_tOptions.m_sLanguageName = sDefLanguage;
                            break;
                        }

                        sName = tIni.EntryGetNextString(ClassOptions.LANGUAGE_NAME);
                        sFileName = tIni.EntryGetNextString(ClassOptions.LANGUAGE_FILENAME);
                    }
                }

                // Set language
                SetLanguage(m_tOptions.m_sLanguageFile);
            }
        }

        //-----------------------------------------------------------------------------
        // Purpose: Sets the language.
        //-----------------------------------------------------------------------------
        void SetLanguage(string sLanguageFile)
        {
            // file exists?
            if (File.Exists(sLanguageFile) == true)
            {
                // An existing file is loaded into m_tLanguage; otherwise its current strings stay
                // in use.
                m_tLanguage.LoadFromFile(sLanguageFile, true);
            }
            // Use language set or clear strings
            MenFile.Text = m_tLanguage.EntryGetString("FrmMain.MenFile", "File");
            // Each caption falls back to the given English text when its entry is missing.
            MenOpen.Text = m_tLanguage.EntryGetString("FrmMain.MenOpen", "Open");
            MenExtract.Text = m_tLanguage.EntryGetString("FrmMain.MenExtract", "Extract");
            MenSaveAs.Text = m_tLanguage.EntryGetString("FrmMain.MenSaveAs", "Save as...");
            MenRecent.Text = m_tLanguage.EntryGetString("FrmMain.MenRecent", "Recent");
            MenClear.Text = m_tLanguage.EntryGetString("FrmMain.MenClear", "Clear");
            MenDeactivate.Text = m_tLanguage.EntryGetString("FrmMain.MenDeactivate", "Deactivate");
            MenExit.Text = m_tLanguage.EntryGetString("FrmMain.MenExit", "Quit");

            MenEdit.Text = m_tLanguage.EntryGetString("FrmMain.MenEdit", "Edit");
            MenSelectAll.Text = m_tLanguage.EntryGetString("FrmMain.MenSelectAll", "Select all");
            MenInvertSelection.Text = m_tLanguage.EntryGetString("FrmMain.MenInvertSelection", "Invert selection");
            MenCopy.Text = m_tLanguage.EntryGetString("FrmMain.MenCopy", "Copy");
            MenCopyGeneratedImage.Text = m_tLanguage.EntryGetString("FrmMain.MenCopyGeneratedImage", "Copy generated image");

            MenView.Text = m_tLanguage.EntryGetString("FrmMain.MenView", "View");
            MenOptions.Text = m_tLanguage.EntryGetString("FrmMain.MenOptions", "Options");
            MenLanguage.Text = m_tLanguage.EntryGetString("FrmMain.MenLanguage", "Language");

            MenHelp.Text = m_tLanguage.EntryGetString("FrmMain.MenHelp", "?");
            MenUsage.Text = m_tLanguage.EntryGetString("FrmMain.MenUsage", "Help");
            MenInfo.Text = m_tLanguage.EntryGetString("FrmMain.MenInfo", "Info");

            LblFileName.Text = m_tLanguage.EntryGetString("FrmMain.LblFileName", "File name");
            BtnSelect.Text = m_tLanguage.EntryGetString("FrmMain.BtnSelect", "Select");
        LblIconType.Text = m_tLanguage.EntryGetString("FrmMain.LblIconType", "Type");
        // Entries are replaced by index; the code casts SelectedIndex to IconTypes, so positions
        // must keep matching the enum values.
        CbbIconType.Items[0] = m_tLanguage.EntryGetString("FrmMain.CbbIconType0", "Associated icon");
        CbbIconType.Items[1] = m_tLanguage.EntryGetString("FrmMain.CbbIconType1", "Contained icons");
        CbbIconType.Items[2] = m_tLanguage.EntryGetString("FrmMain.CbbIconType2", "Contained icons(all sizes)");
            LblIconBackgroundColor.Text = m_tLanguage.EntryGetString("FrmMain.LblIconBackgroundColor", "Background color");

            // Read here so the failure message follows the language too.
            m_sMFailedToSave = m_tLanguage.EntryGetString("FrmMain.m_sMFailedToSave", "Failed to save.");

            // Buttons and popup items copy the menu captions, so these lines must come after the
            // menu captions are set.
            BtnExtract.Text = MenExtract.Text;

            PopSelectAll.Text = MenSelectAll.Text;
            PopInvertSelection.Text = MenInvertSelection.Text;
            PopCopy.Text = MenCopy.Text;
            BtnCopy.Text = MenCopy.Text;
            PopCopyGeneratedImage.Text = MenCopyGeneratedImage.Text;
            PopSaveAs.Text = MenSaveAs.Text;
            BtnSaveAs.Text = MenSaveAs.Text;
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds the timer, image list and context menu; the other controls are
            // released through the form's Controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmIconExtractor));
            this.PnlButtons = new System.Windows.Forms.Panel();
            this.BtnStop = new System.Windows.Forms.Button();
            this.BtnSaveAs = new System.Windows.Forms.Button();
            this.BtnCopy = new System.Windows.Forms.Button();
            this.MenMain = new System.Windows.Forms.MenuStrip();
            this.MenFile = new System.Windows.Forms.ToolStripMenuItem();
            this.MenOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.MenExtract = new System.Windows.Forms.ToolStripMenuItem();
            this.MenSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.MenFileLine01 = new System.Windows.Forms.ToolStripSeparator();
            this.MenRecent = new System.Windows.Forms.ToolStripMenuItem();
            this.MenRecentLine = new System.Windows.Forms.ToolStripSeparator();
            this.MenClear = new System.Windows.Forms.ToolStripMenuItem();
            this.MenDeactivate = new System.Windows.Forms.ToolStripMenuItem();
            this.MenFileLine02 = new System.Windows.Forms.ToolStripSeparator();
            this.MenExit = new System.Windows.Forms.ToolStripMenuItem();
            this.MenEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.MenSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.MenInvertSelection = new System.Windows.Forms.ToolStripMenuItem();
            this.MenCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.MenCopyGeneratedImage = new System.Windows.Forms.ToolStripMenuItem();
            this.MenView = new System.Windows.Forms.ToolStripMenuItem();
            this.MenOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.MenLanguage = new System.Windows.Forms.ToolStripMenuItem();
            this.MenHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.MenUsage = new System.Windows.Forms.ToolStripMenuItem();
            this.MenHelpLine01 = new System.Windows.Forms.ToolStripSeparator();
            this.MenInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.PnlTop = new System.Windows.Forms.Panel();
            this.LblIconType = new System.Windows.Forms.Label();
            this.CbbIconType = new System.Windows.Forms.ComboBox();
            this.LblIconBackgroundColor = new System.Windows.Forms.Label();
            this.PnlIconBackgroundColor = new System.Windows.Forms.Panel();
            this.LblIconCount = new System.Windows.Forms.Label();
            this.BtnExtract = new System.Windows.Forms.Button();
            this.BtnSelect = new System.Windows.Forms.Button();
            this.EdtFileName = new System.Windows.Forms.TextBox();
            this.LblFileName = new System.Windows.Forms.Label();
            this.OpdFile = new System.Windows.Forms.OpenFileDialog();
            this.LisIcons = new System.Windows.Forms.ListView();
            this.ColNumber = new System.Windows.Forms.ColumnHeader();
            this.PopMain = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.PopSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.PopInvertSelection = new System.Windows.Forms.ToolStripMenuItem();
            this.PopCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.PopCopyGeneratedImage = new System.Windows.Forms.ToolStripMenuItem();
            this.PopSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.ImlIcons = new System.Windows.Forms.ImageList(this.components);
            this.SvdFile = new System.Windows.Forms.SaveFileDialog();
            this.CldColor = new System.Windows.Forms.ColorDialog();
            this.TimExtract = new System.Windows.Forms.Timer(this.components);
            this.PnlButtons.SuspendLayout();
            this.MenMain.SuspendLayout();
            this.PnlTop.SuspendLayout();
            this.PopMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // PnlButtons
            // 
            this.PnlButtons.Controls.Add(this.BtnStop);
            this.PnlButtons.Controls.Add(this.BtnSaveAs);
            this.PnlButtons.Controls.Add(this.BtnCopy);
            this.PnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PnlButtons.Location = new System.Drawing.Point(0, 307);
            this.PnlButtons.Name = "PnlButtons";
            this.PnlButtons.Size = new System.Drawing.Size(705, 48);
            this.PnlButtons.TabIndex = 0;
            // 
            // BtnStop
            // 
            this.BtnStop.Location = new System.Drawing.Point(12, 10);
            this.BtnStop.Name = "BtnStop";
            this.BtnStop.Size = new System.Drawing.Size(106, 26);
            this.BtnStop.TabIndex = 2;
            this.BtnStop.Text = "Stop";
            this.BtnStop.UseVisualStyleBackColor = true;
            this.BtnStop.Visible = false;
            this.BtnStop.Click += new System.EventHandler(this.BtnStop_Click);
            // 
            // BtnSaveAs
            // 
            this.BtnSaveAs.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.BtnSaveAs.Location = new System.Drawing.Point(355, 10);
            this.BtnSaveAs.Name = "BtnSaveAs";
            this.BtnSaveAs.Size = new System.Drawing.Size(150, 26);
            this.BtnSaveAs.TabIndex = 1;
            this.BtnSaveAs.Text = "Save as";
            this.BtnSaveAs.UseVisualStyleBackColor = true;
            this.BtnSaveAs.Click += new System.EventHandler(this.MenSaveAs_Click);
            // 
            // BtnCopy
            // 
            this.BtnCopy.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.BtnCopy.Location = new System.Drawing.Point(199, 10);
            this.BtnCopy.Name = "BtnCopy";
            this.BtnCopy.Size = new System.Drawing.Size(150, 26);
            this.BtnCopy.TabIndex = 0;
            this.BtnCopy.Text = "Copy";
            this.BtnCopy.UseVisualStyleBackColor = true;
            this.BtnCopy.Click += new System.EventHandler(this.MenCopy_Click);
            // 
            // MenMain
            // 
            this.MenMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenFile,
            this.MenEdit,
            this.MenView,
            this.MenHelp});
            this.MenMain.Location = new System.Drawing.Point(0, 0);
            this.MenMain.Name = "MenMain";
            this.MenMain.Size = new System.Drawing.Size(705, 24);
            this.MenMain.TabIndex = 1;
            this.MenMain.Text = "MenMain";
            // 
            // MenFile
            // 
            this.MenFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenOpen,
            this.MenExtract,
            this.MenSaveAs,
            this.MenFileLine01,
            this.MenRecent,
            this.MenFileLine02,
            this.MenExit});
            this.MenFile.Name = "MenFile";
            this.MenFile.Size = new System.Drawing.Size(37, 20);
            this.MenFile.Text = "File";
            // 
            // MenOpen
            // 
            this.MenOpen.Name = "MenOpen";
            this.MenOpen.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.MenOpen.Size = new System.Drawing.Size(163, 22);
            this.MenOpen.Text = "Open";
            this.MenOpen.Click += new System.EventHandler(this.MenOpen_Click);
            // 
            // MenExtract
            // 
            this.MenExtract.Name = "MenExtract";
            this.MenExtract.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.E)));
            this.MenExtract.Size = new System.Drawing.Size(163, 22);
            this.MenExtract.Text = "Extract";
            this.MenExtract.Click += new System.EventHandler(this.MenExtract_Click);
            // 
            // MenSaveAs
            // 
            this.MenSaveAs.Name = "MenSaveAs";
            this.MenSaveAs.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.MenSaveAs.Size = new System.Drawing.Size(163, 22);
            this.MenSaveAs.Text = "Save as...";
            this.MenSaveAs.Click += new System.EventHandler(this.MenSaveAs_Click);
            // 
            // MenFileLine01
            // 
            this.MenFileLine01.Name = "MenFileLine01";
            this.MenFileLine01.Size = new System.Drawing.Size(160, 6);
            // 
            // MenRecent
            // 
            this.MenRecent.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenRecentLine,
            this.MenClear,
            this.MenDeactivate});
            this.MenRecent.Name = "MenRecent";
            this.MenRecent.Size = new System.Drawing.Size(163, 22);
            this.MenRecent.Text = "Recent";
            // 
            // MenRecentLine
            // 
            this.MenRecentLine.Name = "MenRecentLine";
            this.MenRecentLine.Size = new System.Drawing.Size(126, 6);
            // 
            // MenClear
            // 
            this.MenClear.Name = "MenClear";
            this.MenClear.Size = new System.Drawing.Size(129, 22);
            this.MenClear.Text = "Clear";
            this.MenClear.Click += new System.EventHandler(this.MenClear_Click);
            // 
            // MenDeactivate
            // 
            this.MenDeactivate.Name = "MenDeactivate";
            this.MenDeactivate.Size = new System.Drawing.Size(129, 22);
            this.MenDeactivate.Text = "Deactivate";
            this.MenDeactivate.Click += new System.EventHandler(this.MenDeactivate_Click);
            // 
            // MenFileLine02
            // 
            this.MenFileLine02.Name = "MenFileLine02";
            this.MenFileLine02.Size = new System.Drawing.Size(160, 6);
            // 
            // MenExit
            // 
            this.MenExit.Name = "MenExit";
            this.MenExit.Size = new System.Drawing.Size(163, 22);
            this.MenExit.Text = "Exit";
            this.MenExit.Click += new System.EventHandler(this.MenExit_Click);
            // 
            // MenEdit
            // 
            this.MenEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenSelectAll,
            this.MenInvertSelection,
            this.MenCopy,
            this.MenCopyGeneratedImage});
            this.MenEdit.Name = "MenEdit";
            this.MenEdit.Size = new System.Drawing.Size(39, 20);
            this.MenEdit.Text = "Edit";
            // 
            // MenSelectAll
            // 
            this.MenSelectAll.Name = "MenSelectAll";
            this.MenSelectAll.Size = new System.Drawing.Size(194, 22);
            this.MenSelectAll.Text = "Select all";
            this.MenSelectAll.Click += new System.EventHandler(this.MenSelectAll_Click);
            // 
            // MenInvertSelection
            // 
            this.MenInvertSelection.Name = "MenInvertSelection";
            this.MenInvertSelection.Size = new System.Drawing.Size(194, 22);
            this.MenInvertSelection.Text = "Invert selecttion";
            this.MenInvertSelection.Click += new System.EventHandler(this.MenInvertSelection_Click);
            // 
            // MenCopy
            // 
            this.MenCopy.Name = "MenCopy";
            this.MenCopy.Size = new System.Drawing.Size(194, 22);
            this.MenCopy.Text = "Copy";
            this.MenCopy.Click += new System.EventHandler(this.MenCopy_Click);
            // 
            // MenCopyGeneratedImage
            // 
            this.MenCopyGeneratedImage.Name = "MenCopyGeneratedImage";
            this.MenCopyGeneratedImage.Size = new System.Drawing.Size(194, 22);
            this.MenCopyGeneratedImage.Text = "Copy generated image";
            this.MenCopyGeneratedImage.Click += new System.EventHandler(this.MenCopyGeneratedImage_Click);
            // 
            // MenView
            // 
            this.MenView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenOptions,
            this.MenLanguage});
            this.MenView.Name = "MenView";
            this.MenView.Size = new System.Drawing.Size(44, 20);
            this.MenView.Text = "View";
            // 
            // MenOptions
            // 
            this.MenOptions.Name = "MenOptions";
            this.MenOptions.Size = new System.Drawing.Size(126, 22);
            this.MenOptions.Text = "Options";
            this.MenOptions.Click += new System.EventHandler(this.MenOptions_Click);
            // 
            // MenLanguage
            // 
            this.MenLanguage.Name = "MenLanguage";
            this.MenLanguage.Size = new System.Drawing.Size(126, 22);
            this.MenLanguage.Text = "Language";
            this.MenLanguage.Click += new System.EventHandler(this.MenLanguage_Click);
            // 
            // MenHelp
            // 
            this.MenHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenUsage,
            this.MenHelpLine01,
            this.MenInfo});
            this.MenHelp.Name = "MenHelp";
            this.MenHelp.Size = new System.Drawing.Size(24, 20);
            this.MenHelp.Text = "?";
            // 
            // MenUsage
            // 
            this.MenUsage.Name = "MenUsage";
            this.MenUsage.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.MenUsage.Size = new System.Drawing.Size(125, 22);
            this.MenUsage.Text = "Usage";
            this.MenUsage.Click += new System.EventHandler(this.MenUsage_Click);
            // 
            // MenHelpLine01
            // 
            this.MenHelpLine01.Name = "MenHelpLine01";
            this.MenHelpLine01.Size = new System.Drawing.Size(122, 6);
            // 
            // MenInfo
            // 
            this.MenInfo.Name = "MenInfo";
            this.MenInfo.Size = new System.Drawing.Size(125, 22);
            this.MenInfo.Text = "Info";
            this.MenInfo.Click += new System.EventHandler(this.MenInfo_Click);
            // 
            // PnlTop
            // 
            this.PnlTop.BackColor = System.Drawing.Color.White;
            this.PnlTop.Controls.Add(this.LblIconType);
            this.PnlTop.Controls.Add(this.CbbIconType);
            this.PnlTop.Controls.Add(this.LblIconBackgroundColor);
            this.PnlTop.Controls.Add(this.PnlIconBackgroundColor);
            this.PnlTop.Controls.Add(this.LblIconCount);
            this.PnlTop.Controls.Add(this.BtnExtract);
            this.PnlTop.Controls.Add(this.BtnSelect);
            this.PnlTop.Controls.Add(this.EdtFileName);
            this.PnlTop.Controls.Add(this.LblFileName);
            this.PnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.PnlTop.Location = new System.Drawing.Point(0, 24);
            this.PnlTop.Name = "PnlTop";
            this.PnlTop.Size = new System.Drawing.Size(705, 106);
            this.PnlTop.TabIndex = 2;
            // 
            // LblIconType
            // 
            this.LblIconType.AutoSize = true;
            this.LblIconType.Location = new System.Drawing.Point(12, 75);
            this.LblIconType.Name = "LblIconType";
            this.LblIconType.Size = new System.Drawing.Size(33, 15);
            this.LblIconType.TabIndex = 5;
            this.LblIconType.Text = "Type";
            // 
            // CbbIconType
            // 
            this.CbbIconType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbbIconType.FormattingEnabled = true;
            this.CbbIconType.Items.AddRange(new object[] {
            "Associated icon",
            "Contained icons",
            "Contained icons (all sizes)"});
            this.CbbIconType.Location = new System.Drawing.Point(111, 72);
            this.CbbIconType.Name = "CbbIconType";
            this.CbbIconType.Size = new System.Drawing.Size(325, 23);
            this.CbbIconType.TabIndex = 6;
            // 
            // LblIconBackgroundColor
            // 
            this.LblIconBackgroundColor.AutoSize = true;
            this.LblIconBackgroundColor.Location = new System.Drawing.Point(442, 75);
            this.LblIconBackgroundColor.Name = "LblIconBackgroundColor";
            this.LblIconBackgroundColor.Size = new System.Drawing.Size(103, 15);
            this.LblIconBackgroundColor.TabIndex = 7;
            this.LblIconBackgroundColor.Text = "Background color";
            // 
            // PnlIconBackgroundColor
            // 
            this.PnlIconBackgroundColor.BackColor = System.Drawing.Color.White;
            this.PnlIconBackgroundColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PnlIconBackgroundColor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PnlIconBackgroundColor.Location = new System.Drawing.Point(623, 72);
            this.PnlIconBackgroundColor.Name = "PnlIconBackgroundColor";
            this.PnlIconBackgroundColor.Size = new System.Drawing.Size(66, 24);
            this.PnlIconBackgroundColor.TabIndex = 8;
            this.PnlIconBackgroundColor.Click += new System.EventHandler(this.PnlIconBackgroundColor_Click);
            // 
            // LblIconCount
            // 
            this.LblIconCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.LblIconCount.AutoSize = true;
            this.LblIconCount.Location = new System.Drawing.Point(406, 14);
            this.LblIconCount.Name = "LblIconCount";
            this.LblIconCount.Size = new System.Drawing.Size(26, 15);
            this.LblIconCount.TabIndex = 1;
            this.LblIconCount.Text = "[ 0 ]";
            // 
            // BtnExtract
            // 
            this.BtnExtract.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnExtract.Location = new System.Drawing.Point(579, 40);
            this.BtnExtract.Name = "BtnExtract";
            this.BtnExtract.Size = new System.Drawing.Size(113, 26);
            this.BtnExtract.TabIndex = 4;
            this.BtnExtract.Text = "Extract";
            this.BtnExtract.UseVisualStyleBackColor = true;
            this.BtnExtract.Click += new System.EventHandler(this.MenExtract_Click);
            // 
            // BtnSelect
            // 
            this.BtnSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnSelect.Location = new System.Drawing.Point(460, 40);
            this.BtnSelect.Name = "BtnSelect";
            this.BtnSelect.Size = new System.Drawing.Size(113, 26);
            this.BtnSelect.TabIndex = 3;
            this.BtnSelect.Text = "Select";
            this.BtnSelect.UseVisualStyleBackColor = true;
            this.BtnSelect.Click += new System.EventHandler(this.MenOpen_Click);
            // 
            // EdtFileName
            // 
            this.EdtFileName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.EdtFileName.Location = new System.Drawing.Point(15, 40);
            this.EdtFileName.Name = "EdtFileName";
            this.EdtFileName.Size = new System.Drawing.Size(439, 21);
            this.EdtFileName.TabIndex = 2;
            // 
            // LblFileName
            // 
            this.LblFileName.AutoSize = true;
            this.LblFileName.Location = new System.Drawing.Point(12, 14);
            this.LblFileName.Name = "LblFileName";
            this.LblFileName.Size = new System.Drawing.Size(62, 15);
            this.LblFileName.TabIndex = 0;
            this.LblFileName.Text = "File name";
            // 
            // OpdFile
            // 
            this.OpdFile.Filter = "(*.*)|*.*|(*.EXE;*.DLL)|*.exe;*.dll|(*.EXE)|*.exe|(*.DLL)|*.dll";
            // 
            // LisIcons
            // 
            this.LisIcons.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ColNumber});
            this.LisIcons.ContextMenuStrip = this.PopMain;
            this.LisIcons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LisIcons.HideSelection = false;
            this.LisIcons.LargeImageList = this.ImlIcons;
            this.LisIcons.Location = new System.Drawing.Point(0, 130);
            this.LisIcons.Name = "LisIcons";
            this.LisIcons.Size = new System.Drawing.Size(705, 177);
            this.LisIcons.TabIndex = 3;
            this.LisIcons.UseCompatibleStateImageBehavior = false;
            this.LisIcons.KeyUp += new System.Windows.Forms.KeyEventHandler(this.LisIcons_KeyUp);
            // 
            // PopMain
            // 
            this.PopMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.PopSelectAll,
            this.PopInvertSelection,
            this.PopCopy,
            this.PopCopyGeneratedImage,
            this.PopSaveAs});
            this.PopMain.Name = "PopMain";
            this.PopMain.Size = new System.Drawing.Size(195, 114);
            // 
            // PopSelectAll
            // 
            this.PopSelectAll.Name = "PopSelectAll";
            this.PopSelectAll.Size = new System.Drawing.Size(194, 22);
            this.PopSelectAll.Text = "Select all";
            this.PopSelectAll.Click += new System.EventHandler(this.MenSelectAll_Click);
            // 
            // PopInvertSelection
            // 
            this.PopInvertSelection.Name = "PopInvertSelection";
            this.PopInvertSelection.Size = new System.Drawing.Size(194, 22);
            this.PopInvertSelection.Text = "Invert selection";
            this.PopInvertSelection.Click += new System.EventHandler(this.MenInvertSelection_Click);
            // 
            // PopCopy
            // 
            this.PopCopy.Name = "PopCopy";
            this.PopCopy.Size = new System.Drawing.Size(194, 22);
            this.PopCopy.Text = "Copy";
            this.PopCopy.Click += new System.EventHandler(this.MenCopy_Click);
            // 
            // PopCopyGeneratedImage
            // 
            this.PopCopyGeneratedImage.Name = "PopCopyGeneratedImage";
            this.PopCopyGeneratedImage.Size = new System.Drawing.Size(194, 22);
            this.PopCopyGeneratedImage.Text = "Copy generated image";
            this.PopCopyGeneratedImage.Click += new System.EventHandler(this.MenCopyGeneratedImage_Click);
            // 
            // PopSaveAs
            // 
            this.PopSaveAs.Name = "PopSaveAs";
            this.PopSaveAs.Size = new System.Drawing.Size(194, 22);
            this.PopSaveAs.Text = "Save as...";
            this.PopSaveAs.Click += new System.EventHandler(this.MenSaveAs_Click);
            // 
            // ImlIcons
            // 
            this.ImlIcons.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.ImlIcons.ImageSize = new System.Drawing.Size(256, 256);
            this.ImlIcons.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // SvdFile
            // 
            this.SvdFile.Filter = "(*.ICO)|*.ico|(*.BMP)|*.bmp|(*.JPG)|*.jpg|(*.GIF)|*.gif|(*.PNG)|*.png";
            // 
            // TimExtract
            // 
            this.TimExtract.Tick += new System.EventHandler(this.TimExtract_Tick);
            // 
            // FrmIconExtractor
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(705, 355);
            this.Controls.Add(this.LisIcons);
            this.Controls.Add(this.PnlTop);
            this.Controls.Add(this.PnlButtons);
            this.Controls.Add(this.MenMain);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.MenMain;
            this.Name = "FrmIconExtractor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Icon Extractor";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmIconExtractor_FormClosing);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.FrmIconExtractor_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.FrmIconExtractor_DragEnter);
            this.Resize += new System.EventHandler(this.FrmIconExtractor_Resize);
            this.PnlButtons.ResumeLayout(false);
            this.MenMain.ResumeLayout(false);
            this.MenMain.PerformLayout();
            this.PnlTop.ResumeLayout(false);
            this.PnlTop.PerformLayout();
            this.PopMain.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
