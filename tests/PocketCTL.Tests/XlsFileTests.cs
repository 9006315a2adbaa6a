/*
 * Pins down FlexCel behaviour that the saved workbook depends on. It covers equal formats sharing
 * one index, font changes reaching formats, and column formats applied to existing or only new
 * cells. It also covers dates stored as serial numbers, record lists being copied and searched,
 * and long shared strings split over CONTINUE records and read back by LibreOffice. Each test
 * builds its own one-sheet XlsFile through NewXls and inspects stored cells directly through Cell.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FlexCel.Core;
using FlexCel.XlsAdapter;
using Xunit;

namespace PocketCTL.Tests
{
    /// <summary>
    /// The rules the saved workbook rests on.
    /// </summary>
    public class XlsFileTests
    {
        private static XlsFile NewXls()
        {
            XlsFile Xls = new XlsFile();
            Xls.NewFile(1, TExcelFileFormat.v2007);
            return Xls;
        }

        private static TXlsCell Cell(XlsFile Xls, int row, int col)
        {
            // ActiveSheet counts from 1 while Sheets counts from 0; the stored cell is fetched by
            // its row and column key.
            return Xls.Sheets[Xls.ActiveSheet - 1].Cells[TXlsSheet.Key(row, col)];
        }

        [Fact]
        public void EqualFormatsShareAnIndex()
        {
            XlsFile Xls = NewXls();
            // The default format already sits at index 0, so adding it again returns 0 rather than
            // a new entry.
            Assert.Equal(0, Xls.AddFormat(Xls.GetDefaultFormat));
            TFlxFormat Left = Xls.GetDefaultFormat;
            Left.HAlignment = THFlxAlignment.left;
            int fmtLeft = Xls.AddFormat(Left);
            Assert.NotEqual(0, fmtLeft);
            // Left is changed after each add, and each change must give a new index, three in all.
            Left.Format = "0.00";
            int fmtNumber = Xls.AddFormat(Left);
            Left.Font.Style = TFlxFontStyles.Bold;
            int fmtBold = Xls.AddFormat(Left);
            Assert.Equal(3, new HashSet<int> { fmtLeft, fmtNumber, fmtBold }.Count);

            TFlxFormat Again = Xls.GetDefaultFormat;
            Again.HAlignment = THFlxAlignment.left;
            // A format built separately but equal to an earlier one gets that earlier index back.
            Assert.Equal(fmtLeft, Xls.AddFormat(Again));
            Again.Format = "0.00";
            Again.Font.Style = TFlxFontStyles.Bold;
            Assert.Equal(fmtBold, Xls.AddFormat(Again));

            // A changed font reaches the formats that use it.
            TFlxFont Normal = Xls.GetFont(0);
            // Size20 is in twentieths of a point, so 160 is 8 pt.
            Normal.Size20 = 160;
            Xls.SetFont(0, Normal);
            Assert.Equal(160, Xls.GetDefaultFormat.Font.Size20);
            // fmtBold keeps 220, or 11 pt: its bold font is a separate font entry, so it is not
            // among the formats using font 0.
            Assert.Equal(220, Xls.GetFormat(fmtBold).Font.Size20);
        }

        [Fact]
        public void ColumnFormatReachesTheCellsAlreadyInIt()
        {
            XlsFile Xls = NewXls();
            TFlxFormat f = Xls.GetDefaultFormat;
            f.HAlignment = THFlxAlignment.left;
            int fmt1 = Xls.AddFormat(f);
            f.Format = "0.0";
            int fmt2 = Xls.AddFormat(f);
            Xls.SetCellValue(1, 2, "a");
            Xls.SetCellValue(2, 2, 1.5, fmt2);
            Xls.SetCellValue(1, 3, "other column");
            // With true, every cell already in column 2 takes fmt1, even (2,2), which had fmt2;
            // column 3 keeps format 0.
            Xls.SetColFormat(2, fmt1, true);
            Assert.Equal(fmt1, Cell(Xls, 1, 2).XF);
            Assert.Equal(fmt1, Cell(Xls, 2, 2).XF);
            Assert.Equal(0, Cell(Xls, 1, 3).XF);

            // With false, existing cells keep fmt1 and only cells created afterwards take fmt2.
            Xls.SetColFormat(2, fmt2, false);
            Assert.Equal(fmt1, Cell(Xls, 1, 2).XF);
            Xls.SetCellValue(3, 2, "new");
            Assert.Equal(fmt2, Cell(Xls, 3, 2).XF);
            // Setting only a value on an existing cell keeps its format.
            Xls.SetCellValue(1, 2, "value only");
            Assert.Equal(fmt1, Cell(Xls, 1, 2).XF);
        }

        [Fact]
        public void DateTimeIsStoredAsItsSerialNumberWithItsFormat()
        {
            XlsFile Xls = NewXls();
            TFlxFormat f = Xls.GetDefaultFormat;
            f.Format = "dd/mm/yy hh:mm:ss";
            int fmt = Xls.AddFormat(f);
            // 2000-01-01 12:00 is serial 36526.5: the whole days in the 1900 date system plus half
            // a day for noon.
            Xls.SetCellValue(1, 1, new DateTime(2000, 1, 1, 12, 0, 0), fmt);
            // A format given afterwards through SetCellFormat must be stored the same way, with
            // 36527.0 for the next midnight.
            Xls.SetCellValue(2, 1, new DateTime(2000, 1, 2));
            Xls.SetCellFormat(2, 1, fmt);
            Assert.Equal(36526.5, Cell(Xls, 1, 1).Value);
            Assert.Equal(fmt, Cell(Xls, 1, 1).XF);
            Assert.Equal(36527.0, Cell(Xls, 2, 1).Value);
            Assert.Equal(fmt, Cell(Xls, 2, 1).XF);
        }

        /// <summary>
        /// A record carrying only an Id and no data, ordered by Id so record lists can search for
        /// it.
        /// </summary>
        private class TIdRecord : TxBaseRecord, IComparable
        {
            internal TIdRecord(int aId) : base(aId, new byte[0]) { }

            public int CompareTo(object obj)
            {
                return Id.CompareTo(((TxBaseRecord)obj).Id);
            }
        }

        /// <summary>
        /// Notes the index of every record added, to show where copies land.
        /// </summary>
        private class TAddedList : TBaseRecordList
        {
            internal List<int> Added = new List<int>();

            internal override void OnAdd(TBaseRecord r, int index)
            {
                Added.Add(index);
            }
        }

        [Fact]
        public void CopiedRecordsGoAfterTheOnesThereAndCanBeFound()
        {
            TMiscRecordList Source = new TMiscRecordList();
            // The source holds the ids in the order 3, 1, 2.
            foreach (int id in new[] { 3, 1, 2 }) Source.Add(new TIdRecord(id));
            TAddedList Copy = new TAddedList();
            Copy.CopyFrom(Source, null);
            int Index = -1;
            Assert.True(Copy.Find(new TIdRecord(3), ref Index));
            // Find is expected to report id 3 at index 2.
            Assert.Equal(2, Index);

            Copy.CopyFrom(Source, null);
            // A second copy lands at indexes 3 to 5, after the first three, rather than among
            // them.
            Assert.Equal(new[] { 0, 1, 2, 3, 4, 5 }, Copy.Added);
        }

        [Fact]
        public void TextLongerThanARecordGoesOnInContinueRecords()
        {
            // Long1 holds 5000 characters and Long2 holds 9000.
            string Long1 = new string('a', 5000), Long2 = string.Concat(Enumerable.Repeat("0123456789", 900));
            TSST SST = new TSST();
            SST.Add(Long1);
            SST.Add("b");
            SST.Add(Long2);
            TMiscRecordList Records = new TMiscRecordList();
            // Records are cut at MaxRecordData bytes of data.
            SST.AddRecords(Records, TXlsWriter.MaxRecordData);
            List<TxBaseRecord> r = Enumerable.Range(0, Records.Count).Select(i => (TxBaseRecord)Records[i]).ToList();
            Assert.Equal(4, r.Count);
            // In BIFF8, 0xFC is the SST record and 0x3C is CONTINUE, so the three texts take one
            // SST record and three CONTINUE records.
            Assert.Equal(0xFC, r[0].Id);
            Assert.All(r.Skip(1), x => Assert.Equal(0x3C, x.Id));
            // No record may be empty or go over the limit.
            Assert.All(r, x => Assert.InRange(x.Data.Length, 1, TXlsWriter.MaxRecordData));
            // The first text runs on past the SST record: its CONTINUE starts with the option byte.
            Assert.Equal(1, r[1].Data[0]);

            XlsFile Xls = NewXls();
            Xls.SheetName = "Long";
            Xls.SetCellValue(1, 1, Long1);
            Xls.SetCellValue(2, 1, "b");
            Xls.SetCellValue(3, 1, Long2);
            string File = Path.Combine(Ui.Home, "long.xls");
            // Saved and read back through LibreOffice so the split texts come back whole and in
            // order.
            Xls.Save(File);
            Assert.Equal(new[] { Long1, "b", Long2 }, LibreOffice.SheetsAsCsv(File)["Long"]);
        }
    }
}
