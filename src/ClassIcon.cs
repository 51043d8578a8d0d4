using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace IconExtractor
{
    /// <summary>
    /// Reads the icons of a file, draws and saves them. The icon groups of .exe and .dll files are
    /// read from the PE resource section in managed code, so no Windows call is needed.
    /// </summary>
    public class ClassIcon
    {
        #region "Constants"

        private const int RT_ICON = 3;
        private const int RT_GROUP_ICON = 14;
        #endregion

        #region "Member variable"

        /// <summary>
        /// Colour behind the drawn icons.
        /// </summary>
        public Color BackgroundColor { get; set; } = Color.White;
        #endregion

        #region "Extracting"

        //-----------------------------------------------------------------------------
        // Purpose: One icon per icon group of the file, or with bAllSizes one per image of every
        // group. Never throws: unreadable input gives an empty list, and an image the runtime
        // can't load is passed over.
        //-----------------------------------------------------------------------------
        public void GetContainedIcons(string sFileName, ref List<Icon> tlIcons, bool bAllSizes)
        {
            List<List<byte[]>> tlGroups;

            tlIcons.Clear();
            try
            {
                tlGroups = ReadIconGroups(File.ReadAllBytes(sFileName));
            }
            catch (Exception)
            {
                return;
            }

            foreach (List<byte[]> tlImages in tlGroups)
            {
                List<byte[]> tlLoadable = new List<byte[]>();
                foreach (byte[] baImage in tlImages)
                {
                    Icon tIcon = LoadIcon(new List<byte[]> { baImage });
                    if (tIcon == null) continue;
                    tlLoadable.Add(baImage);
                    if (bAllSizes) tlIcons.Add(tIcon);
                }
                if (!bAllSizes && (tlLoadable.Count > 0))
                {
                    tlIcons.Add(LoadIcon(tlLoadable));
                }
            }
        }

        //-----------------------------------------------------------------------------
        // Purpose: One icon: the file's own first icon group, else the framework's associated
        // icon. A missing file gives an empty list.
        //-----------------------------------------------------------------------------
        public void GetAssociatedIcon(string sFileName, ref List<Icon> tlIcons)
        {
            tlIcons.Clear();
            if (!File.Exists(sFileName)) return;

            GetContainedIcons(sFileName, ref tlIcons, false);
            if (tlIcons.Count > 1)
            {
                tlIcons.RemoveRange(1, tlIcons.Count - 1);
            }
            else if (tlIcons.Count == 0)
            {
                try
                {
                    tlIcons.Add(Icon.ExtractAssociatedIcon(sFileName));
                }
                catch (Exception)
                {
                }
            }
        }

        //-----------------------------------------------------------------------------
        // Purpose: The images of each icon group of an .ico or PE file. An image is the first 8
        // bytes of its directory entry (size, colours, planes, bits) followed by its data.
        //-----------------------------------------------------------------------------
        private List<List<byte[]>> ReadIconGroups(byte[] baFile)
        {
            List<List<byte[]>> tlGroups = new List<List<byte[]>>();

            // .ico file: reserved 0, type 1, count, then 16 byte entries
            if ((ReadUInt16(baFile, 0) == 0) && (ReadUInt16(baFile, 2) == 1))
            {
                List<byte[]> tlImages = new List<byte[]>();
                for (int i = 0; i < ReadUInt16(baFile, 4); i++)
                {
                    int iEntry = 6 + i * 16;
                    tlImages.Add(MakeImage(baFile, iEntry, baFile, ReadInt32(baFile, iEntry + 12), ReadInt32(baFile, iEntry + 8)));
                }
                tlGroups.Add(tlImages);
                return tlGroups;
            }

            // PE file: "MZ", then "PE\0\0" at e_lfanew
            int iPe = ReadInt32(baFile, 0x3C);
            if ((ReadUInt16(baFile, 0) != 0x5A4D) || (ReadInt32(baFile, iPe) != 0x4550)) return tlGroups;
            int iSections = ReadUInt16(baFile, iPe + 6);
            int iOptional = iPe + 24;
            int iSectionTable = iOptional + ReadUInt16(baFile, iPe + 20);
            // the resource table is data directory 2, after 96 (PE32) or 112 (PE32+) bytes
            int iResourceRva = ReadInt32(baFile, iOptional + ((ReadUInt16(baFile, iOptional) == 0x20B) ? 112 : 96) + 16);
            if (iResourceRva == 0) return tlGroups;
            int iRoot = RvaToOffset(baFile, iSectionTable, iSections, iResourceRva);

            Dictionary<int, byte[]> tIcons = new Dictionary<int, byte[]>();
            foreach (KeyValuePair<int, byte[]> tIcon in ReadResources(baFile, iSectionTable, iSections, iRoot, RT_ICON))
            {
                tIcons[tIcon.Key] = tIcon.Value;
            }

            // group: reserved, type, count, then 14 byte entries that end with the RT_ICON id
            foreach (KeyValuePair<int, byte[]> tGroup in ReadResources(baFile, iSectionTable, iSections, iRoot, RT_GROUP_ICON))
            {
                List<byte[]> tlImages = new List<byte[]>();
                for (int i = 0; i < ReadUInt16(tGroup.Value, 4); i++)
                {
                    int iEntry = 6 + i * 14;
                    byte[] baData;
                    if (tIcons.TryGetValue(ReadUInt16(tGroup.Value, iEntry + 12), out baData))
                    {
                        tlImages.Add(MakeImage(tGroup.Value, iEntry, baData, 0, baData.Length));
                    }
                }
                tlGroups.Add(tlImages);
            }
            return tlGroups;
        }

        //-----------------------------------------------------------------------------
        // Purpose: The id and data of every resource of a type, in directory order; of each
        // resource its first language.
        //-----------------------------------------------------------------------------
        private List<KeyValuePair<int, byte[]>> ReadResources(byte[] baFile, int iSectionTable, int iSections, int iRoot, int iType)
        {
            List<KeyValuePair<int, byte[]>> tlResources = new List<KeyValuePair<int, byte[]>>();
            int iTypeDirectory = -1;

            for (int i = 0; i < DirectoryEntryCount(baFile, iRoot); i++)
            {
                int iEntry = iRoot + 16 + i * 8;
                if ((ReadInt32(baFile, iEntry) == iType) && (ReadInt32(baFile, iEntry + 4) < 0))
                {
                    iTypeDirectory = iRoot + (ReadInt32(baFile, iEntry + 4) & 0x7FFFFFFF);
                }
            }
            if (iTypeDirectory < 0) return tlResources;

            for (int i = 0; i < DirectoryEntryCount(baFile, iTypeDirectory); i++)
            {
                int iEntry = iTypeDirectory + 16 + i * 8;
                int iTarget = ReadInt32(baFile, iEntry + 4);
                // a set high bit points to a sub directory: take its first entry
                while (iTarget < 0)
                {
                    iTarget = ReadInt32(baFile, iRoot + (iTarget & 0x7FFFFFFF) + 16 + 4);
                }
                int iDataEntry = iRoot + iTarget;
                byte[] baData = new byte[ReadInt32(baFile, iDataEntry + 4)];
                Buffer.BlockCopy(baFile, RvaToOffset(baFile, iSectionTable, iSections, ReadInt32(baFile, iDataEntry)), baData, 0, baData.Length);
                tlResources.Add(new KeyValuePair<int, byte[]>(ReadInt32(baFile, iEntry), baData));
            }
            return tlResources;
        }

        //-----------------------------------------------------------------------------
        // Purpose: Number of named and id entries of a resource directory.
        //-----------------------------------------------------------------------------
        private int DirectoryEntryCount(byte[] baFile, int iDirectory)
        {
            return ReadUInt16(baFile, iDirectory + 12) + ReadUInt16(baFile, iDirectory + 14);
        }

        //-----------------------------------------------------------------------------
        // Purpose: File offset of a relative virtual address, by the section that holds it.
        //-----------------------------------------------------------------------------
        private int RvaToOffset(byte[] baFile, int iSectionTable, int iSections, int iRva)
        {
            for (int i = 0; i < iSections; i++)
            {
                int iSection = iSectionTable + i * 40;
                int iVirtualAddress = ReadInt32(baFile, iSection + 12);
                int iSize = Math.Max(ReadInt32(baFile, iSection + 8), ReadInt32(baFile, iSection + 16));
                if ((iRva >= iVirtualAddress) && (iRva < iVirtualAddress + iSize))
                {
                    return iRva - iVirtualAddress + ReadInt32(baFile, iSection + 20);
                }
            }
            throw new InvalidDataException("RVA outside the sections");
        }

        //-----------------------------------------------------------------------------
        // Purpose: An image: 8 bytes of the directory entry, then iSize bytes of data.
        //-----------------------------------------------------------------------------
        private byte[] MakeImage(byte[] baDirectory, int iEntry, byte[] baData, int iOffset, int iSize)
        {
            byte[] baImage = new byte[8 + iSize];
            Buffer.BlockCopy(baDirectory, iEntry, baImage, 0, 8);
            Buffer.BlockCopy(baData, iOffset, baImage, 8, iSize);
            return baImage;
        }

        //-----------------------------------------------------------------------------
        // Purpose: The images as one icon, null when the runtime can't load them.
        //-----------------------------------------------------------------------------
        private Icon LoadIcon(List<byte[]> tlImages)
        {
            MemoryStream tStream = new MemoryStream();
            BinaryWriter tWriter = new BinaryWriter(tStream);
            int iOffset = 6 + 16 * tlImages.Count;

            tWriter.Write((short)0);
            tWriter.Write((short)1);
            tWriter.Write((short)tlImages.Count);
            foreach (byte[] baImage in tlImages)
            {
                tWriter.Write(baImage, 0, 8);
                tWriter.Write(baImage.Length - 8);
                tWriter.Write(iOffset);
                iOffset += baImage.Length - 8;
            }
            foreach (byte[] baImage in tlImages)
            {
                tWriter.Write(baImage, 8, baImage.Length - 8);
            }
            tStream.Position = 0;

            try
            {
                Icon tIcon = new Icon(tStream);
                tIcon.ToBitmap().Dispose();
                return tIcon;
            }
            catch (Exception)
            {
                return null;
            }
        }

        private static int ReadUInt16(byte[] baData, int iOffset)
        {
            return BitConverter.ToUInt16(baData, iOffset);
        }

        private static int ReadInt32(byte[] baData, int iOffset)
        {
            return BitConverter.ToInt32(baData, iOffset);
        }

        #endregion

        #region "Drawing and saving"

        //-----------------------------------------------------------------------------
        // Purpose: A bitmap of the given size on the background colour with the icon stretched
        // to it, or at its own size in the centre.
        //-----------------------------------------------------------------------------
        public Bitmap GetIconAsBitmap(Icon tIcon, int iWidth, int iHeight, bool bResize)
        {
            Bitmap tBitmap = new Bitmap(iWidth, iHeight);

            using (Graphics tGraphics = Graphics.FromImage(tBitmap))
            {
                tGraphics.Clear(BackgroundColor);
                if (bResize)
                    tGraphics.DrawIcon(tIcon, new Rectangle(0, 0, iWidth, iHeight));
                else
                    tGraphics.DrawIcon(tIcon, (iWidth - tIcon.Width) / 2, (iHeight - tIcon.Height) / 2);
            }
            return tBitmap;
        }

        //-----------------------------------------------------------------------------
        // Purpose: The icon at its own size on the background colour.
        //-----------------------------------------------------------------------------
        public Bitmap GetIconAsBitmap(Icon tIcon)
        {
            return GetIconAsBitmap(tIcon, tIcon.Width, tIcon.Height, false);
        }

        public Bitmap GetIconAsBitmapSimple(Icon tIcon)
        {
            return tIcon.ToBitmap();
        }

        //-----------------------------------------------------------------------------
        // Purpose: Saves the icon by the file's extension: .ico, .bmp, .jpg, .gif or .png.
        // Returns false for any other extension or a write error.
        //-----------------------------------------------------------------------------
        public bool SaveIconToFile(Icon tIcon, string sFileName, bool bExtract)
        {
            ImageFormat tFormat;

            try
            {
                switch (Path.GetExtension(sFileName).ToLower())
                {
                    case ".ico":
                        using (FileStream tStream = new FileStream(sFileName, FileMode.Create))
                        {
                            tIcon.Save(tStream);
                        }
                        return true;
                    case ".bmp": tFormat = ImageFormat.Bmp; break;
                    case ".jpg": tFormat = ImageFormat.Jpeg; break;
                    case ".gif": tFormat = ImageFormat.Gif; break;
                    case ".png": tFormat = ImageFormat.Png; break;
                    default: return false;
                }
                using (Bitmap tBitmap = bExtract ? GetIconAsBitmapSimple(tIcon) : GetIconAsBitmap(tIcon))
                {
                    tBitmap.Save(sFileName, tFormat);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        #endregion
    }
}
