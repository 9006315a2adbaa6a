using System.Text;

namespace FlexCel.XlsAdapter
{
    /// <summary>
    /// BOUNDSHEET: a sheet's name, visibility and where its substream starts.
    /// </summary>
    internal class TBoundSheetRecord : TBaseRecord
    {
        internal string SheetName;

        /// <summary>
        /// Offset of the sheet's BOF record in the workbook stream; set before saving.
        /// </summary>
        internal long StreamPos;

        /// <summary>
        /// Low byte: visibility (0 visible, 1 hidden, 2 very hidden); high byte: sheet type (0
        /// worksheet).
        /// </summary>
        internal int OptionFlags;

        internal TBoundSheetRecord(string aSheetName)
        {
            SheetName = aSheetName;
        }

        internal byte OptionFlags1
        {
            get { return (byte)OptionFlags; }
            set { OptionFlags = (OptionFlags & 0xFF00) | value; }
        }

        internal override int TotalSize()
        {
            return 4 + TotalSizeNoHeaders();
        }

        internal override int TotalSizeNoHeaders()
        {
            return 8 + 2 * SheetName.Length;
        }

        internal override void SaveToStream(IDataStream DataStream, TSaveData SaveData, int Row)
        {
            byte[] Data = new byte[TotalSizeNoHeaders()];
            BitOps.SetCardinal(Data, 0, StreamPos);
            BitOps.SetWord(Data, 4, OptionFlags);
            Data[6] = (byte)SheetName.Length;
            Data[7] = 1; //characters are 16 bits.
            Encoding.Unicode.GetBytes(SheetName, 0, SheetName.Length, Data, 8);
            DataStream.WriteHeader((ushort)TBIFFRecord.BoundSheet, (ushort)Data.Length);
            DataStream.Write(Data, Data.Length);
        }
    }
}
