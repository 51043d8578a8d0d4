using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace IconExtractor
{
    /// <summary>
    /// Reads key=value files (language files, the languages list and the ini file). A key may
    /// repeat; its values are kept in file order.
    /// </summary>
    public class ClassInit
    {
        #region "Member variable"

        /// <summary>
        /// Loaded entries in file order.
        /// </summary>
        private List<KeyValuePair<string, string>> m_tlEntries;
        /// <summary>
        /// Index of the entry last returned for each key, for EntryGetNextString.
        /// </summary>
        private Dictionary<string, int> m_tLastIndex;
        /// <summary>
        /// Whether keys must match in case.
        /// </summary>
        private bool m_bCaseSensitive;
        /// <summary>
        /// Encoding used to read the files.
        /// </summary>
        private Encoding m_tEncoding;
        #endregion

        #region "Constructor"

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="bCaseSensitive">Whether keys must match in case</param>
        /// <param name="sCharset">Charset used to read the files</param>
        public ClassInit(bool bCaseSensitive, string sCharset)
        {
            m_bCaseSensitive = bCaseSensitive;
            m_tlEntries = new List<KeyValuePair<string, string>>();
            m_tLastIndex = new Dictionary<string, int>(bCaseSensitive ? StringComparer.Ordinal : StringComparer.OrdinalIgnoreCase);
            SetCharset(sCharset);
        }

        #endregion

        #region "Helper functions"

        //-----------------------------------------------------------------------------
        // Purpose: Sets the encoding used to read the files, UTF-8 when unknown.
        //-----------------------------------------------------------------------------
        public void SetCharset(string sCharset)
        {
            try
            {
                m_tEncoding = Encoding.GetEncoding(sCharset);
            }
            catch (Exception)
            {
                m_tEncoding = Encoding.UTF8;
            }
        }

        //-----------------------------------------------------------------------------
        // Purpose: Reads the key=value lines of a file. Returns false when it can't be read.
        //-----------------------------------------------------------------------------
        public bool LoadFromFile(string sFileName, bool bClear)
        {
            string[] saLines;

            try
            {
                saLines = File.ReadAllLines(sFileName, m_tEncoding);
            }
            catch (Exception)
            {
                return false;
            }

            if (bClear)
            {
                m_tlEntries.Clear();
            }
            m_tLastIndex.Clear();

            foreach (string sLine in saLines)
            {
                int iPos = sLine.IndexOf('=');
                if (iPos <= 0) continue;
                m_tlEntries.Add(new KeyValuePair<string, string>(sLine.Substring(0, iPos).Trim(), sLine.Substring(iPos + 1)));
            }
            return true;
        }

        //-----------------------------------------------------------------------------
        // Purpose: The first value under the key, else the default.
        //-----------------------------------------------------------------------------
        public string EntryGetString(string sKey, string sDefault)
        {
            int iIndex = FindEntry(sKey, 0);
            if (iIndex < 0) return sDefault;
            return m_tlEntries[iIndex].Value;
        }

        //-----------------------------------------------------------------------------
        // Purpose: The next value under the key after the one last returned, "" when none is left.
        //-----------------------------------------------------------------------------
        public string EntryGetNextString(string sKey)
        {
            int iLast;
            if (!m_tLastIndex.TryGetValue(sKey, out iLast)) iLast = -1;
            int iIndex = FindEntry(sKey, iLast + 1);
            if (iIndex < 0) return "";
            return m_tlEntries[iIndex].Value;
        }

        //-----------------------------------------------------------------------------
        // Purpose: Index of the first entry under the key from iStart on, -1 when none. Found
        // entries are remembered for EntryGetNextString.
        //-----------------------------------------------------------------------------
        private int FindEntry(string sKey, int iStart)
        {
            StringComparison tComparison = m_bCaseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
            for (int i = iStart; i < m_tlEntries.Count; i++)
            {
                if (string.Equals(m_tlEntries[i].Key, sKey, tComparison))
                {
                    m_tLastIndex[sKey] = i;
                    return i;
                }
            }
            return -1;
        }

        #endregion
    }
}
