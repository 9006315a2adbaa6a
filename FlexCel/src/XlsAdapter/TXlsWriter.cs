using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using FlexCel.Core;

namespace FlexCel.XlsAdapter
{
    /// <summary>
    /// Builds the BIFF8 records of a workbook and writes them as its "Workbook" stream: the globals
    /// (fonts, number formats, cell formats, sheet list, shared strings), then one substream a sheet.
    /// </summary>
    internal static class TXlsWriter
    {
        /// <summary>
        /// The most data one record holds; more goes into CONTINUE records.
        /// </summary>
        internal const int MaxRecordData = 8224;

        /// <summary>
        /// XF records 0 to 14 are the style formats, so cell format i is written as XF 15 + i.
        /// </summary>
        private const int StyleXFCount = 15;

        /// <summary>
        /// Number formats below this index are built in.
        /// </summary>
        private const int FirstUserFormat = 164;

        private const int DefaultColWidth = 8;

        internal static void SaveWorkbook(XlsFile Xls, Stream aStream)
        {
            TSST SST = new TSST();
            List<TMiscRecordList> SheetRecords = new List<TMiscRecordList>();
            // Sheets are built first so every cell string is in the SST before its records are
            // made below. Only the first sheet is selected.
            for (int i = 0; i < Xls.Sheets.Count; i++) SheetRecords.Add(SheetRecordList(Xls.Sheets[i], SST, i == 0));

            TMiscRecordList Globals = new TMiscRecordList();
            Globals.Add(Bof(xlb.Globals));
            Globals.Add(Record(TBIFFRecord.CodePage, 1200)); //UTF-16
            Globals.Add(Record(TBIFFRecord.Window1, 0, 0, 0x4000, 0x2000, 0x38, 0, 0, 1, 0x258));
            // Fonts go in list order; XfRecord shifts indexes from 4 on.
            for (int i = 0; i < Xls.Fonts.FontCount; i++) Globals.Add(FontRecord(Xls.Fonts.GetFont(i)));
            Dictionary<string, int> NumberFormats = AddFormatRecords(Xls, Globals);
            // XF 0 to 14, all on font 0 with number format 0.
            for (int i = 0; i < StyleXFCount; i++) Globals.Add(XfRecord(0, 0, 0xFFF5, THFlxAlignment.general, 0));
            for (int i = 0; i < Xls.Formats.Count; i++)
            {
                string f = Xls.Formats[i].Format;
                // An empty format uses built-in format 0; any other is in NumberFormats, since
                // AddFormatRecords added it.
                int ifmt = String.IsNullOrEmpty(f) ? 0 : NumberFormats[f];
                Globals.Add(XfRecord(Xls.FormatFonts[i], ifmt, 0x0001, Xls.Formats[i].HAlignment, 0xFC));
            }
            Globals.Add(Record(TBIFFRecord.Style, 0x8000, 0xFF00)); //Normal style, on XF 0.

            TBoundSheetRecordList BoundSheets = new TBoundSheetRecordList();
            foreach (TXlsSheet Sheet in Xls.Sheets) BoundSheets.Add(new TBoundSheetRecord(Sheet.Name));

            TMiscRecordList GlobalsEnd = new TMiscRecordList();
            // The SST comes after BOUNDSHEET and before the globals' EOF.
            SST.AddRecords(GlobalsEnd, MaxRecordData);
            GlobalsEnd.Add(Record(TBIFFRecord.Eof));

            // Each sheet's BOF offset must be known before BOUNDSHEET is written.
            long Pos = Globals.TotalSize + BoundSheets.TotalSize + GlobalsEnd.TotalSize;
            for (int i = 0; i < SheetRecords.Count; i++)
            {
                // Offsets count from the start of the stream: with 1000 bytes of globals and a
                // first sheet of 500, the sheets start at 1000 and 1500.
                BoundSheets[i].StreamPos = Pos;
                Pos += SheetRecords[i].TotalSize;
            }

            TDataStream DataStream = new TDataStream(aStream);
            TSaveData SaveData = new TSaveData();
            // Written in the order the offsets were summed; another order leaves BOUNDSHEET
            // pointing at the wrong bytes.
            Globals.SaveToStream(DataStream, SaveData, 0);
            BoundSheets.SaveToStream(DataStream, SaveData, 0);
            GlobalsEnd.SaveToStream(DataStream, SaveData, 0);
            foreach (TMiscRecordList r in SheetRecords) r.SaveToStream(DataStream, SaveData, 0);
        }

        /// <summary>
        /// Adds a FORMAT record for every distinct number format of the cell formats, and returns
        /// the index each got.
        /// </summary>
        private static Dictionary<string, int> AddFormatRecords(XlsFile Xls, TMiscRecordList Globals)
        {
            Dictionary<string, int> Result = new Dictionary<string, int>();
            foreach (TFlxFormat Fmt in Xls.Formats)
            {
                // A repeated format keeps the index of its first use.
                if (String.IsNullOrEmpty(Fmt.Format) || Result.ContainsKey(Fmt.Format)) continue;
                // User formats are numbered 164, 165, ... in order of first use.
                int ifmt = FirstUserFormat + Result.Count;
                Result.Add(Fmt.Format, ifmt);
                // Index, character count and a flag byte, then 2 bytes a character: "0.00" takes
                // 13 bytes.
                byte[] Data = new byte[5 + 2 * Fmt.Format.Length];
                BitOps.SetWord(Data, 0, ifmt);
                BitOps.SetWord(Data, 2, Fmt.Format.Length);
                Data[4] = 1; //characters are 16 bits.
                Encoding.Unicode.GetBytes(Fmt.Format, 0, Fmt.Format.Length, Data, 5);
                Globals.Add(new TxBaseRecord((int)TBIFFRecord.Format, Data));
            }
            return Result;
        }

        private static TMiscRecordList SheetRecordList(TXlsSheet Sheet, TSST SST, bool Selected)
        {
            TMiscRecordList Result = new TMiscRecordList();
            Result.Add(Bof(xlb.Worksheet));
            Result.Add(Record(TBIFFRecord.DefColWidth, DefaultColWidth));
            // Columns count from 1 here and from 0 in the file.
            for (int col = 1; col <= TXlsSheet.MaxColumns; col++)
            {
                // A negative width or format means unset; a column with neither gets no COLINFO.
                if (Sheet.ColXF[col] < 0 && Sheet.ColWidth[col] < 0) continue;
                // Widths are in 1/256 of a character, so the default is 2048.
                int Width = Sheet.ColWidth[col] >= 0 ? Sheet.ColWidth[col] : DefaultColWidth * 256;
                // An unset format uses cell format 0.
                int XF = StyleXFCount + Math.Max(Sheet.ColXF[col], 0);
                Result.Add(Record(TBIFFRecord.ColInfo, col - 1, col - 1, Width, XF, 0, 0));
            }

            int FirstRow = int.MaxValue, LastRow = 0, FirstCol = int.MaxValue, LastCol = 0;
            foreach (long Key in Sheet.Cells.Keys)
            {
                FirstRow = Math.Min(FirstRow, TXlsSheet.KeyRow(Key));
                LastRow = Math.Max(LastRow, TXlsSheet.KeyRow(Key));
                FirstCol = Math.Min(FirstCol, TXlsSheet.KeyCol(Key));
                LastCol = Math.Max(LastCol, TXlsSheet.KeyCol(Key));
            }
            byte[] Dim = new byte[14];
            // With no cells the record stays all zeros. Cells only at row 3, column 2 give 2, 3,
            // 1, 2.
            if (Sheet.Cells.Count > 0)
            {
                // First row and column, and one past the last ones, counting from 0.
                BitOps.SetCardinal(Dim, 0, FirstRow - 1);
                BitOps.SetCardinal(Dim, 4, LastRow);
                BitOps.SetWord(Dim, 8, FirstCol - 1);
                BitOps.SetWord(Dim, 10, LastCol);
            }
            Result.Add(new TxBaseRecord((int)TBIFFRecord.Dimensions, Dim));

            foreach (KeyValuePair<long, TXlsCell> Cell in Sheet.Cells) Result.Add(CellRecord(Cell.Key, Cell.Value, SST));

            // Only the first sheet gets the selected flags word.
            Result.Add(Record(TBIFFRecord.Window2, Selected ? 0x06B6 : 0x00B6, 0, 0, 0x40, 0, 0, 0, 0, 0));
            Result.Add(Record(TBIFFRecord.Eof));
            return Result;
        }

        /// <summary>
        /// NUMBER, LABELSST, BOOLERR or BLANK, after the value's type.
        /// </summary>
        private static TxBaseRecord CellRecord(long Key, TXlsCell Cell, TSST SST)
        {
            TBIFFRecord Id;
            byte[] Data;
            if (Cell.Value is double)
            {
                Id = TBIFFRecord.Number;
                Data = new byte[14];
                BitConverter.GetBytes((double)Cell.Value).CopyTo(Data, 6);
            }
            else if (Cell.Value is string)
            {
                Id = TBIFFRecord.LabelSst;
                Data = new byte[10];
                BitOps.SetCardinal(Data, 6, SST.Add((string)Cell.Value));
            }
            else if (Cell.Value is bool || Cell.Value is TFlxFormulaErrorValue)
            {
                Id = TBIFFRecord.BoolErr;
                Data = new byte[8];
                bool IsError = Cell.Value is TFlxFormulaErrorValue;
                // An error stores its enumeration value, a bool 1 or 0; Data[7] tells which it is.
                Data[6] = IsError ? (byte)(TFlxFormulaErrorValue)Cell.Value : (byte)((bool)Cell.Value ? 1 : 0);
                Data[7] = (byte)(IsError ? 1 : 0);
            }
            else
            {
                // Anything else, null included, is a BLANK that keeps only the format.
                Id = TBIFFRecord.Blank;
                Data = new byte[6];
            }
            // Rows and columns count from 1 in the sheet and from 0 in the file.
            BitOps.SetWord(Data, 0, TXlsSheet.KeyRow(Key) - 1);
            BitOps.SetWord(Data, 2, TXlsSheet.KeyCol(Key) - 1);
            BitOps.SetWord(Data, 4, StyleXFCount + Cell.XF);
            return new TxBaseRecord((int)Id, Data);
        }

        private static TxBaseRecord Bof(xlb SubstreamType)
        {
            // The substream type tells globals from worksheet.
            return Record(TBIFFRecord.Bof, 0x0600, (int)SubstreamType, 0x0DBB, 0x07CC, 0, 0, 6, 0);
        }

        private static TxBaseRecord FontRecord(TFlxFont Font)
        {
            byte[] Data = new byte[16 + 2 * Font.Name.Length];
            // In twentieths of a point: 220 is 11 pt.
            BitOps.SetWord(Data, 0, Font.Size20);
            BitOps.SetWord(Data, 4, 0x7FFF); //automatic colour
            // Weight 700 for bold, 400 otherwise.
            BitOps.SetWord(Data, 6, (Font.Style & TFlxFontStyles.Bold) != 0 ? 700 : 400);
            // The length takes one byte, so 0 to 255 characters.
            Data[14] = (byte)Font.Name.Length;
            Data[15] = 1; //characters are 16 bits.
            Encoding.Unicode.GetBytes(Font.Name, 0, Font.Name.Length, Data, 16);
            return new TxBaseRecord((int)TBIFFRecord.Font, Data);
        }

        /// <summary>
        /// An XF record. Font index 4 does not exist in the file format, so fonts from the fifth on
        /// are one index up.
        /// </summary>
        private static TxBaseRecord XfRecord(int FontIndex, int NumberFormat, int Flags, THFlxAlignment HAlignment, int UsedAttributes)
        {
            byte[] Data = new byte[20];
            // Font 4 is written as 5, font 5 as 6.
            BitOps.SetWord(Data, 0, FontIndex < 4 ? FontIndex : FontIndex + 1);
            BitOps.SetWord(Data, 2, NumberFormat);
            BitOps.SetWord(Data, 4, Flags);
            Data[6] = (byte)((int)HAlignment | 0x20); //vertical alignment bottom
            Data[9] = (byte)UsedAttributes;
            BitOps.SetWord(Data, 18, 0x40 | (0x41 << 7)); //pattern colours: automatic
            return new TxBaseRecord((int)TBIFFRecord.Xf, Data);
        }

        /// <summary>
        /// A record whose data is a list of 16-bit words.
        /// </summary>
        private static TxBaseRecord Record(TBIFFRecord Id, params int[] Words)
        {
            byte[] Data = new byte[Words.Length * 2];
            // Each word keeps only its low 16 bits.
            for (int i = 0; i < Words.Length; i++) BitOps.SetWord(Data, i * 2, Words[i]);
            return new TxBaseRecord((int)Id, Data);
        }
    }
}
