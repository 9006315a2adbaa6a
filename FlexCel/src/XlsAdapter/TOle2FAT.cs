/*
 * Reads the sector allocation tables of a compound file stream so later code can turn a chain of
 * sector numbers into stream positions. TOle2Header reads and checks the first 76 bytes at the
 * stream's current position and exposes the sector size and table locations stored there. It must
 * be built first, because TOle2FAT.Create and TOle2MiniFAT.Create both take it. TOle2FAT collects
 * the FAT from the sector list in the header's remaining 436 bytes plus any chained DIF sectors,
 * and TOle2MiniFAT follows a FAT chain to collect the mini FAT. Both tables are flat lists of uint
 * entries, where entry n holds the sector that follows sector n.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using FlexCel.Core;

namespace FlexCel.XlsAdapter
{
    #region TOle2Header
    /// <summary>
    /// Holds only the first 76 bytes of the header in Data; most properties read or write fixed
    /// offsets in that array with BitConverter, and Save writes just those 76 bytes back.
    /// </summary>
    internal class TOle2Header
    {
        private readonly byte[] FileSignature = {0xD0, 0xCF, 0x11, 0xE0, 0xA1, 0xB1, 0x1A, 0xE1};

        internal const int HeaderSize = 512;
        internal const int DifsInHeader = 109; //Sectors 0 to 108
        /// <summary>
        /// This is a byte count, not an entry count: 436 bytes hold 109 four-byte entries, running
        /// from offset 76 (right after Data) to the end of the 512-byte header.
        /// </summary>
        internal const int DifEntries = 436;

        internal const uint ENDOFCHAIN = 0xFFFFFFFE; //End of a chain.
        internal const uint DIFSECT = 0xFFFFFFFC; // Sector belongs to FAT meta data
        internal const uint FATSECT = 0xFFFFFFFD; // ID of a FAT sector.
        internal const uint FREESECT = 0xFFFFFFFF; //Next sector in a chain is empty

        /// <summary>
        /// Reads the header at the stream's current position, which becomes StartOfs. With
        /// AvoidExceptions set, a short stream, a signature mismatch or a sector shift outside
        /// 9..12 only sets NotXls97 and returns, leaving SectorSize, uSectorShift and
        /// ulMiniSectorCutoff at zero; otherwise each of these cases throws IOException.
        /// </summary>
        internal TOle2Header(Stream aStream, bool AvoidExceptions)
        {
            StartOfs = aStream.Position;
            Data = new byte[76];
            if (aStream.Length - StartOfs < Data.Length)
            {
                if (AvoidExceptions)
                {
                    NotXls97 = true;
                    return;
                }
                throw new IOException(XlsMessages.GetString(XlsErr.ErrFileIsNotXLS));

            }
            FlexCel.Core.Sh.Read(aStream, Data, 0, Data.Length, false);

            if (!CompareArray(Data, FileSignature, FileSignature.Length))
            {
                if (AvoidExceptions)
                {
                    NotXls97 = true;
                    return;
                }
                throw new IOException(XlsMessages.GetString(XlsErr.ErrFileIsNotXLS));

            }
            
            // Shifts 9..12 allow sector sizes of 512, 1024, 2048 and 4096 bytes; the check runs
            // before any field is filled, so a rejected header never sets them.
            if (FuSectorShift < 9 || FuSectorShift > 12)
            {
                if (AvoidExceptions)
                {
                    NotXls97 = true;
                    return;
                }
                throw new IOException(XlsMessages.GetString(XlsErr.ErrExcelInvalid));
            }

            // These fields snapshot values parsed from Data once, while the remaining properties
            // re-read Data on each access.
            uSectorShift = FuSectorShift;
            SectorSize = FSectorSize;
            ulMiniSectorCutoff = FulMiniSectorCutoff;

        }

        internal void Save(Stream aStream)
        {
            FlexCel.Core.Sh.Write(aStream, Data, 0, Data.Length);
        }

        private static bool CompareArray(byte[] a1, byte[] a2, int length)
        {
            for (int i = 0; i < length; i++)
            {
                if (a1[i] != a2[i]) return false;
            }
            return true;
        }

        /// <summary>
        /// Log2 of the number of 4-byte entries in a sector: a shift of 9 (512 bytes) gives 7, that
        /// is 128 entries.
        /// </summary>
        internal int uDIFEntryShift()
        {
            return uSectorShift - 2;
        }

        #region Sector Stuff
        /// <summary>
        /// Sector numbers count from the end of the 512-byte header that starts at StartOfs. With
        /// shift 9, sector 3 maps to 3*512 + 512 + StartOfs = 2048 + StartOfs.
        /// </summary>
        internal long SectToStPos(long Sect)
        {
            return (Sect << uSectorShift) + HeaderSize + StartOfs;
        }

        /// <summary>
        /// Same mapping, but relative to the caller's Ofs instead of StartOfs.
        /// </summary>
        internal long SectToStPos(long Sect, long Ofs)
        {
            return (Sect << uSectorShift) + HeaderSize + Ofs;
        }



        private int FuSectorShift
        {
            get
            {
                return BitConverter.ToUInt16(Data, 30);
            }
        }

        private uint FSectorSize
        {
            get
            {
                return ((uint)1) << FuSectorShift;
            }
        }

        /// <summary>
        /// Unlike the sector shift, this value is not range-checked before MiniSectorSize shifts by
        /// it.
        /// </summary>
        internal int uMiniSectorShift
        {
            get
            {
                return BitConverter.ToUInt16(Data, 32);
            }
        }

        internal uint MiniSectorSize
        {
            get
            {
                return ((uint)1) << uMiniSectorShift;
            }
        }

        /// <summary>
        /// Number of FAT sectors; TOle2FAT.Create checks it against the stream's sector count and
        /// sizes the list from it.
        /// </summary>
        internal uint csectFat
        {
            get
            {
                return BitConverter.ToUInt32(Data, 44);
            }
            set
            {
                BitConverter.GetBytes(value).CopyTo(Data, 44);
            }
        }

        internal uint sectDirStart
        {
            get
            {
                return BitConverter.ToUInt32(Data, 48);
            }
            set
            {
                BitConverter.GetBytes(value).CopyTo(Data, 48);
            }
        }



        internal uint FulMiniSectorCutoff
        {
            get
            {
                return BitConverter.ToUInt32(Data, 56);
            }
        }

        /// <summary>
        /// First sector of the mini FAT chain; TOle2MiniFAT.Create follows it through the FAT.
        /// </summary>
        internal uint sectMiniFatStart
        {
            get
            {
                return BitConverter.ToUInt32(Data, 60);
            }
            set
            {
                BitConverter.GetBytes(value).CopyTo(Data, 60);
            }
        }

        internal uint csectMiniFat
        {
            get
            {
                return BitConverter.ToUInt32(Data, 64);
            }
            set
            {
                BitConverter.GetBytes(value).CopyTo(Data, 64);
            }
        }


        /// <summary>
        /// First chained DIF sector, read after the 109 header entries; csectDif counts how many
        /// such sectors Create walks.
        /// </summary>
        internal uint sectDifStart
        {
            get
            {
                return BitConverter.ToUInt32(Data, 68);
            }
            set
            {
                BitConverter.GetBytes(value).CopyTo(Data, 68);
            }
        }

        internal uint csectDif
        {
            get
            {
                return BitConverter.ToUInt32(Data, 72);
            }
            set
            {
                BitConverter.GetBytes(value).CopyTo(Data, 72);
            }
        }

        #endregion



        /// <summary>
        /// Set only by the constructor when AvoidExceptions is on and a check fails; test it before
        /// relying on any other value here.
        /// </summary>
        internal bool NotXls97 = false;

        internal byte[] Data;
        internal long StartOfs;

        internal uint SectorSize;
        internal int uSectorShift;

        internal uint ulMiniSectorCutoff;
    }
    #endregion
}

namespace FlexCel.Core
{
    #region UInt32List
    /// <summary>
    /// A List&lt;uint&gt; with internal constructors; both allocation tables below derive from it.
    /// </summary>
    internal class UInt32List : List<uint>
    {
        internal UInt32List() : base()
        {

        }

        internal UInt32List(int capacity) : base(capacity)
        {
        }
    }
    #endregion
}

namespace FlexCel.XlsAdapter
{
    #region TOle2FAT
    /// <summary>
    /// Entry n is the sector after sector n in its chain. Create loads the list once; FindSector
    /// keeps a one-entry cache of its last lookup in the three LastFind fields.
    /// </summary>
    internal class TOle2FAT : UInt32List
    {
        private TOle2Header Header;

        private long LastFindSectorStart = -1;
        private long LastFindSectorOfs = -1;
        private long LastFindSectorRes;

        private TOle2FAT()
            : base()
        {

        }

        /// <summary>
        /// A null stream gives an empty table. Otherwise it rejects headers that claim more FAT or
        /// DIF sectors than the stream holds, loads the FAT sectors listed in the header, then
        /// walks csectDif chained DIF sectors. Each DIF sector lists FAT sectors in all but its
        /// last 4 bytes, which hold the next DIF sector; reaching ENDOFCHAIN before csectDif
        /// sectors have been read throws.
        /// </summary>
        internal static TOle2FAT Create(TOle2Header aHeader, Stream aStream)
        {
            TOle2FAT result = new TOle2FAT();
            result.Header = aHeader;

            if (aStream != null)
            {
                // Whole sectors after StartOfs, header included; a 1,048,576-byte stream at offset
                // 0 with shift 9 gives 2048.
                long FileSectors = (aStream.Length - aHeader.StartOfs) >> aHeader.uSectorShift;
                if (aHeader.csectFat > FileSectors || aHeader.csectDif > FileSectors)
                {
                    throw new IOException(XlsMessages.GetString(XlsErr.ErrExcelInvalid));
                }

                // Each FAT sector adds 1 << uFATEntryShift entries, so csectFat = 10 with 512-byte
                // sectors reserves 10*128 + 109 + 16 = 1405.
                result.Capacity = (((int)aHeader.csectFat) << result.uFATEntryShift()) + TOle2Header.DifsInHeader + 16; //Extra 16 is just in case.
                byte[] aDIF = new byte[TOle2Header.DifEntries];
                // StartOfs + 512 - 436 = StartOfs + 76, right after the bytes held in Data, where
                // the header's DIF entries begin.
                aStream.Seek(result.Header.StartOfs + TOle2Header.HeaderSize - TOle2Header.DifEntries, SeekOrigin.Begin);
                FlexCel.Core.Sh.Read(aStream, aDIF, 0, aDIF.Length, false);
                result.LoadDifSector(aDIF, 0, TOle2Header.DifEntries, aStream);

                uint sectPos = result.Header.sectDifStart;
                byte[] DIFS = new byte[result.Header.SectorSize];
                for (uint j = 0; j < result.Header.csectDif; j++)
                {
                    if (sectPos == TOle2Header.ENDOFCHAIN)
                    {
                        throw new IOException(XlsMessages.GetString(XlsErr.ErrExcelInvalid));
                    }

                    // Seeks before every read because LoadDifSector moves the stream position
                    // while it loads FAT sectors.
                    aStream.Seek(result.Header.SectToStPos(sectPos), SeekOrigin.Begin);
                    FlexCel.Core.Sh.Read(aStream, DIFS, 0, DIFS.Length, false);
                    result.LoadDifSector(DIFS, 0, result.Header.SectorSize - 4, aStream);
                    sectPos = BitConverter.ToUInt32(DIFS, (int)result.Header.SectorSize - 4);
                }
            }

            return result;
        }

        internal int uFATEntryShift()
        {
            return Header.uSectorShift - 2;
        }

        #region Find Sector
        /// <summary>
        /// Follows one link; the result may be a marker such as ENDOFCHAIN rather than a real
        /// sector.
        /// </summary>
        internal long GetNextSector(long Sect)
        {
            return this[(int)Sect];
        }

        /// <summary>
        /// Returns the sector reached SectOfs links after StartSect. When the same start is asked
        /// again with an offset no smaller than last time, it resumes from the cached result: after
        /// FindSector(10, 5), FindSector(10, 7) walks only 2 links. A smaller offset or a different
        /// start walks from the beginning, and every call overwrites the cache.
        /// </summary>
        internal long FindSector(long StartSect, long SectOfs)
        {
            long Sect = StartSect;
            long ofs = SectOfs;
            if (LastFindSectorStart == StartSect && SectOfs >= LastFindSectorOfs)
            {
                Sect = LastFindSectorRes;
                ofs = ofs - LastFindSectorOfs;
            }
            for (int i = 0; i < ofs; i++)
            {
                Sect = this[(int)Sect];
            }
            LastFindSectorStart = StartSect;
            LastFindSectorOfs = SectOfs;
            LastFindSectorRes = Sect;
            return Sect;
        }
        #endregion

        #region Load
        /// <summary>
        /// Reads 4-byte entries from data between inipos and endpos and, for each, appends the FAT
        /// sector it names. ENDOFCHAIN ends this call only; Create still reads any chained DIF
        /// sectors. A FREESECT entry appends one sector's worth of FREESECT values instead, so
        /// entries from later FAT sectors land at the same list positions as if that sector had
        /// been read.
        /// </summary>
        private void LoadDifSector(byte[] data, uint inipos, uint endpos, Stream aStream)
        {
            // One buffer is reused for every FAT sector read in this call.
            byte[] DIF = new byte[Header.SectorSize];
            int FATCount = 1 << uFATEntryShift();

            for (uint i = inipos; i < endpos; i += 4)
            {
                uint sectPos = BitConverter.ToUInt32(data, (int)i);
                if (sectPos == TOle2Header.ENDOFCHAIN)
                {
                    return; //We are finished;
                }
                if (sectPos == TOle2Header.FREESECT) //We need to initialize the whole sector.
                {
                    for (int j = 0; j < FATCount; j++)
                    {
                        Add(TOle2Header.FREESECT);
                    }
                }
                else
                {
                    aStream.Seek(Header.SectToStPos(sectPos), SeekOrigin.Begin);
                    FlexCel.Core.Sh.Read(aStream, DIF, 0, DIF.Length, false);
                    LoadFatSector(DIF); //Re-Load DIF pointer in FAT
                }
            }
        }

        /// <summary>
        /// Appends every 4-byte entry of one sector, so the list grows by SectorSize / 4, e.g. 128
        /// for a 512-byte sector.
        /// </summary>
        private void LoadFatSector(byte[] data)
        {
            uint SectorSize = Header.SectorSize;
            for (int i = 0; i < SectorSize; i += 4)
            {
                uint b = BitConverter.ToUInt32(data, i);
                Add(b);
            }

        }
        #endregion

    }

    #endregion

    #region MiniFat
    /// <summary>
    /// Built like the FAT, but its sectors are located by following an already loaded TOle2FAT
    /// rather than DIF entries.
    /// </summary>
    internal class TOle2MiniFAT : UInt32List
    {
        private TOle2Header Header;

        private TOle2MiniFAT() : base()
        {
        }

        /// <summary>
        /// Reads csectMiniFat sectors starting at sectMiniFatStart, using aFAT to find each next
        /// sector, and appends all their entries. Unlike TOle2FAT.Create it reads aStream.Length at
        /// once, so it needs a non-null stream. Reaching ENDOFCHAIN before the count is met throws.
        /// </summary>
        internal static TOle2MiniFAT Create(TOle2Header aHeader, Stream aStream, TOle2FAT aFAT)
        {
            TOle2MiniFAT result = new TOle2MiniFAT();
            result.Header = aHeader;
            long FileSectors = (aStream.Length - aHeader.StartOfs) >> aHeader.uSectorShift;
            if (aHeader.csectMiniFat > FileSectors)
            {
                throw new IOException(XlsMessages.GetString(XlsErr.ErrExcelInvalid));
            }
            // Same sizing rule as the FAT: csectMiniFat = 2 with 512-byte sectors reserves 2*128 +
            // 16 = 272.
            result.Capacity = (((int)aHeader.csectMiniFat) << (aHeader.uSectorShift - 2)) + 16; //Extra 16 is just incase.

            byte[] MiniFAT = new byte[aHeader.SectorSize];

            long pos = aHeader.sectMiniFatStart;
            for (uint i = 0; i < aHeader.csectMiniFat; i++)
            {
                if (pos == TOle2Header.ENDOFCHAIN)
                {
                    throw new IOException(XlsMessages.GetString(XlsErr.ErrExcelInvalid));
                }
                aStream.Seek(aHeader.SectToStPos(pos), SeekOrigin.Begin);
                FlexCel.Core.Sh.Read(aStream, MiniFAT, 0, MiniFAT.Length, false);
                result.LoadMiniFatSector(MiniFAT);
                pos = aFAT.GetNextSector(pos);
            }
            return result;

        }
        #region Find Sector
        internal long GetNextSector(long Sect)
        {
            return this[(int)Sect];
        }

        /// <summary>
        /// Walks SectOfs links from StartSect on every call; there is no cache as in
        /// TOle2FAT.FindSector, so each lookup costs one step per link.
        /// </summary>
        internal long FindSector(long StartSect, long SectOfs)
        {
            long Sect = StartSect;
            for (int i = 0; i < SectOfs; i++)
            {
                Sect = this[(int)Sect];
            }
            return Sect;
        }
        #endregion

        #region Load
        /// <summary>
        /// Appends every 4-byte entry of one mini FAT sector in order, adding SectorSize / 4
        /// entries.
        /// </summary>
        private void LoadMiniFatSector(byte[] data)
        {
            for (int i = 0; i < Header.SectorSize; i += 4)
            {
                uint aSect = BitConverter.ToUInt32(data, i);
                Add(aSect);
            }
        }
        #endregion
    }
    #endregion
}
