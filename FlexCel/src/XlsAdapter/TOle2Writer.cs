using System;
using System.IO;
using System.Text;

namespace FlexCel.XlsAdapter
{
    /// <summary>
    /// Writes an OLE2 compound file (version 3, 512-byte sectors) that holds one stream. Layout:
    /// header, the stream's sectors, one directory sector, then the FAT sectors.
    /// </summary>
    internal static class TOle2Writer
    {
        private static readonly byte[] Signature = { 0xD0, 0xCF, 0x11, 0xE0, 0xA1, 0xB1, 0x1A, 0xE1 };
        private const int DirEntrySize = 128;
        private const uint NOSTREAM = 0xFFFFFFFF;

        internal static void Save(Stream aStream, string StreamName, byte[] StreamData)
        {
            TOle2Header Header = NewHeader();
            int SectorSize = (int)Header.SectorSize;
            int EntriesPerSector = SectorSize / 4;

            // A stream shorter than the cutoff would belong in the mini stream, so it is padded up
            // to the cutoff and stays in normal sectors.
            int StreamSize = Math.Max(StreamData.Length, (int)Header.ulMiniSectorCutoff);
            // Rounded up to whole sectors: 4096 bytes take 8 sectors, 5000 take 10.
            int StreamSectors = (StreamSize + SectorSize - 1) / SectorSize;
            // The stream fills sectors 0 to StreamSectors - 1, so the directory takes the next
            // one.
            int DirSector = StreamSectors;
            // The FAT needs one entry for each stream sector, the directory and each FAT sector,
            // 128 a sector; 8 stream sectors need 10 entries, so one FAT sector.
            int FatSectors = 1;
            while (StreamSectors + 1 + FatSectors > FatSectors * EntriesPerSector) FatSectors++;

            Header.csectFat = (uint)FatSectors;
            Header.sectDirStart = (uint)DirSector;
            Header.sectMiniFatStart = TOle2Header.ENDOFCHAIN;
            Header.csectMiniFat = 0;
            Header.sectDifStart = TOle2Header.ENDOFCHAIN;
            Header.csectDif = 0;
            Header.Save(aStream);

            // No DIF sectors are written, so these header entries alone list the FAT sectors that
            // follow the directory; the rest are FREESECT.
            byte[] Dif = new byte[TOle2Header.DifEntries];
            for (int i = 0; i < TOle2Header.DifsInHeader; i++)
            {
                BitOps.SetCardinal(Dif, i * 4, i < FatSectors ? (uint)(DirSector + 1 + i) : TOle2Header.FREESECT);
            }
            aStream.Write(Dif, 0, Dif.Length);

            // Zero-filled to whole sectors; only StreamData.Length bytes are copied in.
            byte[] Body = new byte[StreamSectors * SectorSize];
            Array.Copy(StreamData, Body, StreamData.Length);
            aStream.Write(Body, 0, Body.Length);

            byte[] Dir = new byte[SectorSize];
            // With no mini stream the root starts at ENDOFCHAIN with size 0; its only child is
            // entry 1.
            DirEntry(Dir, 0, "Root Entry", 5, 1, TOle2Header.ENDOFCHAIN, 0);
            // The size is the padded StreamSize, never below the cutoff, so readers take the
            // stream from normal sectors.
            DirEntry(Dir, 1, StreamName, 2, NOSTREAM, 0, StreamSize);
            for (int i = 2; i < SectorSize / DirEntrySize; i++) DirEntry(Dir, i, string.Empty, 0, NOSTREAM, 0, 0);
            aStream.Write(Dir, 0, Dir.Length);

            TOle2FAT Fat = TOle2FAT.Create(Header, null);
            // Chains sectors 0, 1, ... in order and ends the last; the directory then gets its own
            // one-sector chain.
            for (int i = 0; i < StreamSectors; i++) Fat.Add(i + 1 < StreamSectors ? (uint)(i + 1) : TOle2Header.ENDOFCHAIN);
            Fat.Add(TOle2Header.ENDOFCHAIN);
            for (int i = 0; i < FatSectors; i++) Fat.Add(TOle2Header.FATSECT);
            while (Fat.Count < FatSectors * EntriesPerSector) Fat.Add(TOle2Header.FREESECT);
            byte[] FatData = new byte[Fat.Count * 4];
            for (int i = 0; i < Fat.Count; i++) BitOps.SetCardinal(FatData, i * 4, Fat[i]);
            aStream.Write(FatData, 0, FatData.Length);
        }

        /// <summary>
        /// A header with 512-byte sectors, 64-byte mini sectors and a 4096-byte mini stream
        /// cutoff, read back through TOle2Header so that its checks and layout apply.
        /// </summary>
        private static TOle2Header NewHeader()
        {
            byte[] Data = new byte[TOle2Header.HeaderSize];
            Signature.CopyTo(Data, 0);
            BitOps.SetWord(Data, 24, 0x3E); //minor version
            BitOps.SetWord(Data, 26, 3); //major version
            BitOps.SetWord(Data, 28, 0xFFFE); //little-endian
            BitOps.SetWord(Data, 30, 9); //sector shift
            BitOps.SetWord(Data, 32, 6); //mini sector shift
            BitOps.SetCardinal(Data, 56, 4096); //mini stream cutoff
            return new TOle2Header(new MemoryStream(Data), false);
        }

        private static void DirEntry(byte[] Dir, int index, string Name, byte EntryType, uint Child, uint StartSector, int Size)
        {
            int p = index * DirEntrySize;
            Encoding.Unicode.GetBytes(Name, 0, Name.Length, Dir, p);
            // Length in bytes with the ending zero, which the new array already holds: "Root
            // Entry" gives 22, an empty name 0.
            BitOps.SetWord(Dir, p + 64, Name.Length == 0 ? 0 : (Name.Length + 1) * 2);
            Dir[p + 66] = EntryType;
            Dir[p + 67] = 1; //black
            BitOps.SetCardinal(Dir, p + 68, NOSTREAM); //left sibling
            BitOps.SetCardinal(Dir, p + 72, NOSTREAM); //right sibling
            BitOps.SetCardinal(Dir, p + 76, Child);
            BitOps.SetCardinal(Dir, p + 116, StartSector);
            BitOps.SetCardinal(Dir, p + 120, Size);
        }
    }
}
