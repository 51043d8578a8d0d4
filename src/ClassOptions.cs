using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace IconExtractor
{
    /// <summary>
    /// Options of the program, kept in the ini file in the user's application data folder.
    /// </summary>
    public class ClassOptions
    {
        #region "Constants"

        /// <summary>
        /// Name of the ini file.
        /// </summary>
        public const string ICONEX_FILE = "IconExtractor.ini";
        public const string ICONEX_FILETYPE_DLL = ".dll";
        public const string ICONEX_FILETYPE_EXE = ".exe";
        /// <summary>
        /// Number of files in the recent menu.
        /// </summary>
        public const int ICONEX_MAX_RECENT = 10;
        /// <summary>
        /// Languages list in the exe's folder, and its keys.
        /// </summary>
        public const string LANGUAGE_FILE = "Languages.ini";
        public const string LANGUAGE_DEFAULT = "Default";
        public const string LANGUAGE_NAME = "Name";
        public const string LANGUAGE_FILENAME = "File";
        #endregion

        #region "Member variable"

        /// <summary>
        /// Charset of the language and ini files.
        /// </summary>
        public string m_sCharsetInternal = "utf-8";
        public string m_sIniFile = "";
        /// <summary>
        /// Folder of the ini file, with a separator at its end.
        /// </summary>
        public string m_sAppDir = "";
        /// <summary>
        /// Folder of the exe and the language files, with a separator at its end.
        /// </summary>
        public string m_sHomeBase = "";
        public string m_sLanguageName = "";
        public string m_sLanguageFile = "";
        public string m_sLanguagesFile = "";
        public ClassWindowPos m_tWindowPos = new ClassWindowPos();
        /// <summary>
        /// Recent files, index 0 at the top; "" for an empty slot.
        /// </summary>
        public string[] m_saRecentFiles = new string[ICONEX_MAX_RECENT];
        public bool m_bDeactivateRecent = false;
        public IconTypes m_tIconType = IconTypes.AssociatedIcon;
        public bool m_bUseBuildInFont = false;
        public bool m_bUseFontSettings = false;
        public string m_sFontName = "";
        public float m_fFontSize = 9F;
        public Font m_tFont = null;
        public Color m_tIconBackgroundColor = Color.White;
        public ClassFormColors m_tFormColors = new ClassFormColors();
        public bool m_bClipboardAsText = false;
        #endregion

        #region "Constructor"

        /// <summary>
        /// Constructor
        /// </summary>
        public ClassOptions()
        {
            for (int i = 0; i < ICONEX_MAX_RECENT; i++)
            {
                m_saRecentFiles[i] = "";
            }
        }

        #endregion

        #region "Helper functions"

        //-----------------------------------------------------------------------------
        // Purpose: Sets the folder of the exe and the user's folder of this program.
        //-----------------------------------------------------------------------------
        public void InitHomeFolders(bool bCreate)
        {
            m_sHomeBase = AddPathSeparator(AppDomain.CurrentDomain.BaseDirectory);
            m_sAppDir = AddPathSeparator(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "IconExtractor"));
            if (bCreate)
            {
                Directory.CreateDirectory(m_sAppDir);
            }
        }

        //-----------------------------------------------------------------------------
        // Purpose: Reads the options; a missing file leaves the defaults.
        //-----------------------------------------------------------------------------
        public void LoadIniFile(string sFileName)
        {
            ClassInit tIni = new ClassInit(false, m_sCharsetInternal);

            if (!tIni.LoadFromFile(sFileName, true)) return;

            m_saRecentFiles[0] = tIni.EntryGetString("RecentFile", "");
            for (int i = 1; i < ICONEX_MAX_RECENT; i++)
            {
                m_saRecentFiles[i] = tIni.EntryGetNextString("RecentFile");
            }
            m_bDeactivateRecent = GetBool(tIni, "DeactivateRecent", m_bDeactivateRecent);
            m_tIconType = (IconTypes)GetInt(tIni, "IconType", (int)m_tIconType);

            m_tWindowPos.m_tBounds = new Rectangle(GetInt(tIni, "WindowLeft", 0), GetInt(tIni, "WindowTop", 0), GetInt(tIni, "WindowWidth", 0), GetInt(tIni, "WindowHeight", 0));
            m_tWindowPos.m_bMaximized = GetBool(tIni, "WindowMaximized", false);

            m_tIconBackgroundColor = Color.FromArgb(GetInt(tIni, "IconBackgroundColor", m_tIconBackgroundColor.ToArgb()));
            foreach (ClassFormColors.ColorType tType in Enum.GetValues(typeof(ClassFormColors.ColorType)))
            {
                m_tFormColors.SetColor(tType, Color.FromArgb(GetInt(tIni, "Color" + tType, m_tFormColors.GetColor(tType).ToArgb())));
            }
            m_bClipboardAsText = GetBool(tIni, "ClipboardAsText", m_bClipboardAsText);

            m_bUseBuildInFont = GetBool(tIni, "UseBuildInFont", m_bUseBuildInFont);
            m_bUseFontSettings = GetBool(tIni, "UseFontSettings", m_bUseFontSettings);
            m_sFontName = tIni.EntryGetString("FontName", m_sFontName);
            float.TryParse(tIni.EntryGetString("FontSize", ""), NumberStyles.Float, CultureInfo.InvariantCulture, out m_fFontSize);
            if (m_fFontSize <= 0) m_fFontSize = 9F;

            m_sLanguageName = tIni.EntryGetString("LanguageName", m_sLanguageName);
        }

        //-----------------------------------------------------------------------------
        // Purpose: Writes the options in the form that LoadIniFile reads.
        //-----------------------------------------------------------------------------
        public void SaveIniFile(string sFileName)
        {
            StringBuilder tText = new StringBuilder();

            for (int i = 0; i < ICONEX_MAX_RECENT; i++)
            {
                tText.AppendLine("RecentFile=" + m_saRecentFiles[i]);
            }
            tText.AppendLine("DeactivateRecent=" + m_bDeactivateRecent);
            tText.AppendLine("IconType=" + (int)m_tIconType);

            tText.AppendLine("WindowLeft=" + m_tWindowPos.m_tBounds.Left);
            tText.AppendLine("WindowTop=" + m_tWindowPos.m_tBounds.Top);
            tText.AppendLine("WindowWidth=" + m_tWindowPos.m_tBounds.Width);
            tText.AppendLine("WindowHeight=" + m_tWindowPos.m_tBounds.Height);
            tText.AppendLine("WindowMaximized=" + m_tWindowPos.m_bMaximized);

            tText.AppendLine("IconBackgroundColor=" + m_tIconBackgroundColor.ToArgb());
            foreach (ClassFormColors.ColorType tType in Enum.GetValues(typeof(ClassFormColors.ColorType)))
            {
                tText.AppendLine("Color" + tType + "=" + m_tFormColors.GetColor(tType).ToArgb());
            }
            tText.AppendLine("ClipboardAsText=" + m_bClipboardAsText);

            tText.AppendLine("UseBuildInFont=" + m_bUseBuildInFont);
            tText.AppendLine("UseFontSettings=" + m_bUseFontSettings);
            tText.AppendLine("FontName=" + m_sFontName);
            tText.AppendLine("FontSize=" + m_fFontSize.ToString(CultureInfo.InvariantCulture));

            tText.AppendLine("LanguageName=" + m_sLanguageName);

            try
            {
                File.WriteAllText(sFileName, tText.ToString(), Encoding.GetEncoding(m_sCharsetInternal));
            }
            catch (Exception)
            {
            }
        }

        //-----------------------------------------------------------------------------
        // Purpose: That font, or the fallback when it can't be made.
        //-----------------------------------------------------------------------------
        public Font CreateFont(string sName, float fSize, Font tFallback)
        {
            try
            {
                return new Font(sName, fSize);
            }
            catch (Exception)
            {
                return tFallback;
            }
        }

        //-----------------------------------------------------------------------------
        // Purpose: Puts the bitmap on the clipboard as text: its PNG bytes in Base64.
        //-----------------------------------------------------------------------------
        public void SaveToClipboardTextFromBitmap(Bitmap tBitmap)
        {
            using (MemoryStream tStream = new MemoryStream())
            {
                tBitmap.Save(tStream, ImageFormat.Png);
                Clipboard.SetText(Convert.ToBase64String(tStream.ToArray()));
            }
        }

        //-----------------------------------------------------------------------------
        // Purpose: The path with one directory separator at its end.
        //-----------------------------------------------------------------------------
        public string AddPathSeparator(string sPath)
        {
            return sPath.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
        }

        //-----------------------------------------------------------------------------
        // Purpose: Reads a number, the default when missing or unreadable.
        //-----------------------------------------------------------------------------
        private int GetInt(ClassInit tIni, string sKey, int iDefault)
        {
            int iValue;
            return int.TryParse(tIni.EntryGetString(sKey, ""), out iValue) ? iValue : iDefault;
        }

        //-----------------------------------------------------------------------------
        // Purpose: Reads a flag, the default when missing or unreadable.
        //-----------------------------------------------------------------------------
        private bool GetBool(ClassInit tIni, string sKey, bool bDefault)
        {
            bool bValue;
            return bool.TryParse(tIni.EntryGetString(sKey, ""), out bValue) ? bValue : bDefault;
        }

        #endregion
    }
}
