/*
 * Holds a workbook in memory and saves it as a BIFF8 .xls file. The workbook keeps sheets with
 * their cells and column settings, a shared font list, and cell formats that point into that list.
 * NewFile sets up the sheets, the normal font and format 0. Every cell and column call then acts
 * on the sheet chosen by the 1-based ActiveSheet. Save builds the workbook stream with TXlsWriter
 * and wraps it in an OLE2 compound file.
 */
using System.Collections.Generic;
using System.IO;
using FlexCel.Core;

namespace FlexCel.XlsAdapter
{
    /// <summary>
    /// A workbook that is saved as an Excel 97-2003 (BIFF8) .xls file.
    /// </summary>
    public class XlsFile : ExcelFile
    {
        internal List<TXlsSheet> Sheets = new List<TXlsSheet>();
        internal TFontList Fonts = new TFontList();

        /// <summary>
        /// Alignment and number format of each cell format; the font is kept apart in FormatFonts,
        /// as an index in Fonts, so a changed font reaches every format that uses it.
        /// </summary>
        internal List<TFlxFormat> Formats = new List<TFlxFormat>();
        internal List<int> FormatFonts = new List<int>();

        /// <summary>
        /// 1-based. Sheet subtracts one to index Sheets, and the setter takes any value, so a bad
        /// index fails only when Sheet is read.
        /// </summary>
        private int FActiveSheet;

        /// <summary>
        /// Creates an empty workbook; call NewFile before using it.
        /// </summary>
        public XlsFile()
        {
        }

        public override void NewFile(int aSheetCount, TExcelFileFormat fileFormat)
        {
            Sheets = new List<TXlsSheet>();
            // Names run Sheet1, Sheet2 and so on. A count of zero or less leaves no sheets.
            for (int i = 1; i <= aSheetCount; i++) Sheets.Add(new TXlsSheet("Sheet" + i));
            Fonts = new TFontList();
            // v2007 is the only format: its normal font is Calibri 11.
            TFlxFont Normal = new TFlxFont("Calibri", 220);
            Fonts.AddFont(Normal);
            Formats = new List<TFlxFormat>();
            FormatFonts = new List<int>();
            // Format 0 uses the normal font. GetDefaultFormat reads this format.
            AddFormat(new TFlxFormat(Normal));
            FActiveSheet = 1;
        }

        private TXlsSheet Sheet
        {
            get { return Sheets[FActiveSheet - 1]; }
        }

        public override int ActiveSheet
        {
            get { return FActiveSheet; }
            set { FActiveSheet = value; }
        }

        public override string SheetName
        {
            get { return Sheet.Name; }
            set { Sheet.Name = value; }
        }

        public override TFlxFont GetFont(int fontIndex)
        {
            // Returns a copy, so changing it leaves the stored font alone. Use SetFont to change a
            // font.
            return Fonts.GetFont(fontIndex).Clone();
        }

        public override void SetFont(int fontIndex, TFlxFont aFont)
        {
            Fonts.SetFont(fontIndex, aFont);
        }

        public override TFlxFormat GetDefaultFormat
        {
            get { return GetFormat(0); }
        }

        internal TFlxFormat GetFormat(int XF)
        {
            // The format is cloned and its font is filled in from the shared list, so the caller
            // gets a complete format that is independent of the stored one.
            TFlxFormat Result = Formats[XF].Clone();
            Result.Font = GetFont(FormatFonts[XF]);
            return Result;
        }

        public override int AddFormat(TFlxFormat format)
        {
            // The font is registered first so that the search below can compare font indexes
            // rather than font objects.
            int FontIndex = Fonts.AddFont(format.Font);
            for (int i = 0; i < Formats.Count; i++)
            {
                // Only the font, the horizontal alignment and the number format are compared. Two
                // formats that differ in anything else share one index.
                if (FormatFonts[i] == FontIndex && Formats[i].HAlignment == format.HAlignment && Formats[i].Format == format.Format) return i;
            }
            // A clone is stored, so later changes to the caller's object don't reach the workbook.
            Formats.Add(format.Clone());
            FormatFonts.Add(FontIndex);
            return Formats.Count - 1;
        }

        public override void SetColFormat(int col, int XF, bool resetColumn)
        {
            Sheet.ColXF[col] = XF;
            // Without resetColumn, only the column default changes and existing cells keep their
            // own XF.
            if (!resetColumn) return;
            foreach (KeyValuePair<long, TXlsCell> Cell in Sheet.Cells)
            {
                // KeyCol takes the column from the cell's key. Cells added after this call are not
                // touched.
                if (TXlsSheet.KeyCol(Cell.Key) == col) Cell.Value.XF = XF;
            }
        }

        public override void SetColWidth(int col, int width)
        {
            Sheet.ColWidth[col] = width;
        }

        public override void SetCellValue(int row, int col, object value)
        {
            // The value is first reduced to a form a cell holds; for example, a DateTime becomes a
            // serial number. The cell is created if it doesn't exist.
            Sheet.GetOrAddCell(row, col).Value = TExcelTypes.ConvertToAllowedObject(value, false);
        }

        public override void SetCellValue(int row, int col, object value, int XF)
        {
            SetCellValue(row, col, value);
            SetCellFormat(row, col, XF);
        }

        public override void SetCellFormat(int row, int col, int XF)
        {
            Sheet.GetOrAddCell(row, col).XF = XF;
        }

        public override void Save(string fileName)
        {
            // The whole stream is built in memory before the file is opened, so a failure while
            // writing it leaves any existing file untouched.
            MemoryStream Workbook = new MemoryStream();
            TXlsWriter.SaveWorkbook(this, Workbook);
            using (FileStream f = new FileStream(fileName, FileMode.Create, FileAccess.Write))
            {
                // The data goes into one stream named Workbook, the stream name BIFF8 readers look
                // for.
                TOle2Writer.Save(f, "Workbook", Workbook.ToArray());
            }
        }
    }
}
