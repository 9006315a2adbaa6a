/*
 * Fills the main window's logger with a two-phase upload, has FormLogger save it twice, and reads
 * the first workbook back through LibreOffice. The Params and Data values are checked as CSV rows,
 * and column widths and fonts are checked in flat ODF XML. The XML helpers find a sheet by its
 * table name and expand repeated column elements into one width per column. They also follow a
 * cell's style through its parent styles until a text property turns up.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace PocketCTL.Tests
{
    /// <summary>
    /// Upload's SaveData, behind the licence check: the workbook it writes, as a spreadsheet program
    /// opens it.
    /// </summary>
    public class UploadTests
    {
        /// <summary>
        /// These are the ODF table, style and XSL-FO namespaces; the helpers below match elements
        /// and attributes by them.
        /// </summary>
        private static readonly XNamespace Table = "urn:oasis:names:tc:opendocument:xmlns:table:1.0";
        private static readonly XNamespace Style = "urn:oasis:names:tc:opendocument:xmlns:style:1.0";
        private static readonly XNamespace Fo = "urn:oasis:names:tc:opendocument:xmlns:xsl-fo-compatible:1.0";

        [Fact]
        public void SaveDataWritesTheParamsAndDataSheets()
        {
            const int Readings = 3000;
            // Wipes the stored settings so nothing left by an earlier test reaches the save.
            Ui.FirstStart();
            FormLogger Logger = null;
            // Built inside AnsweringMessages so any message box its constructor raises is closed
            // with OK instead of blocking the test.
            Ui.AnsweringMessages(() => Logger = new FormLogger());
            logger L = FormPocketCTL.m_Logger;
            string DataDir = Path.Combine(Ui.Home, "upload");
            // Files go under the test's own HOME rather than a real data folder.
            FormPocketCTL.DataDir = DataDir;
            FormPocketCTL.UploadOffset = 60;

            // What Connect and an upload would have read from the logger.
            Ui.Set(L, "m_ID", "CTL/7");
            // 0x04 is expected to read back as LOGGING in the Params sheet.
            Ui.Set(L, "m_Status", 0x04);
            Ui.Set(L, "m_NumPhases", 2);
            // Phase 1 holds ten readings 10 s apart and phase 2 runs at 60 s, so reading 9 comes
            // 90 s after the first and reading 10 comes 150 s after it.
            L.PhaseCount[0] = 10; L.PhaseInterval[0] = TimeSpan.FromSeconds(10);
            L.PhaseCount[1] = Readings; L.PhaseInterval[1] = TimeSpan.FromSeconds(60);
            // The expected levels below fit 2 + 10 × raw / 1000: raw 9 gives 2.09 and raw 999
            // gives 11.99.
            Ui.Set(L, "m_M", 10.0);
            Ui.Set(L, "m_C", 2.0);
            Ui.Set(L, "m_Units", "mBGL");
            Ui.Set(L, "m_Mode", "MULTIPHASE");
            Ui.Set(L, "m_Levelref", "1.5");
            Ui.Set(L, "m_Sensitivity", "0.25");
            Ui.Set(L, "m_Func", "F");
            Ui.Set(L, "m_FSD", new int[] { 1000, 2000, 3000, 4000, 5000 });
            Ui.Set(L, "m_TimeStart", new DateTime(2024, 3, 1, 8, 0, 0));
            Ui.Set(L, "m_TimeUpload", new DateTime(2024, 3, 4, 9, 30, 0));
            // The readings array is filled in place; i % 1000 makes the raw values run from 0 to
            // 999 three times.
            int[] Raw = Ui.Get<int[]>(L, "m_Readings");
            for (int i = 0; i < Readings; i++) Raw[i] = i % 1000;
            L.NoReadings = Readings;
            L.NoReadingsUploaded = Readings;

            // The first save reports success and is named after the ID with its slash replaced,
            // numbered 01; a second save with the same ID must add 02 rather than overwrite it.
            Assert.Equal(new[] { "File Created ok." }, Ui.AnsweringMessages(() => Logger.SaveData()));
            Ui.AnsweringMessages(() => Logger.SaveData());
            Logger.Dispose();
            string Saved = Path.Combine(DataDir, "CTL-7-01.xls");
            Assert.True(File.Exists(Path.Combine(DataDir, "CTL-7-02.xls")));

            Dictionary<string, string[]> Sheets = LibreOffice.SheetsAsCsv(Saved);
            Assert.Equal(new[] { "Data", "Params" }, Sheets.Keys.OrderBy(k => k));
            string[] Params = Sheets["Params"];
            Assert.Equal("Logger ID,CTL/7", Params[0]);
            Assert.Equal("No.Readings,3000", Params[1]);
            Assert.Equal("Status,LOGGING", Params[2]);
            Assert.Equal("No.Phases,2", Params[4]);
            Assert.Equal("Interval[1],60", Params[7]);
            Assert.Equal("Count[1],3000", Params[8]);
            Assert.Equal("Gradient,10", Params[9]);
            Assert.Equal("Units,mBGL", Params[11]);
            Assert.Equal("FSD,1000", Params[17]);

            string[] Data = Sheets["Data"];
            // One header row plus one row per reading.
            Assert.Equal(Readings + 1, Data.Length);
            Assert.Equal("No,Time,Level", Data[0]);
            // Reading 0 at the start time plus the 60 s offset; reading 10 is the first of phase 2.
            Assert.Equal("1,01/03/24 08:01:00,2", Data[1]);
            Assert.Equal("10,01/03/24 08:02:30,2.09", Data[10]);
            Assert.Equal("11,01/03/24 08:03:30,2.1", Data[11]);
            // Reading 2999 comes 150 s + 2989 × 60 s = 179490 s, or 49 h 51 m 30 s, after
            // 08:01:00, which gives 03/03/24 09:52:30.
            Assert.Equal("3000,03/03/24 09:52:30,11.99", Data[Readings]);

            XDocument Doc = LibreOffice.AsFods(Saved);
            double[] ParamsWidths = ColumnWidths(Doc, "Params", 2);
            // The Params value column must be more than twice as wide as its label column.
            Assert.True(ParamsWidths[1] > 2 * ParamsWidths[0]);
            double[] DataWidths = ColumnWidths(Doc, "Data", 3);
            // Data columns must order as No narrowest, then Level, then Time widest.
            Assert.True(DataWidths[0] < DataWidths[2] && DataWidths[2] < DataWidths[1]);

            XElement Header = Cells(Doc, "Data").First();
            // Skip(3) passes the header's three cells to reach the first cell of reading 1's row.
            XElement DataCell = Cells(Doc, "Data").Skip(3).First();
            Assert.Equal("bold", TextProperty(Doc, Header, Fo + "font-weight"));
            Assert.Equal("8pt", TextProperty(Doc, Header, Fo + "font-size"));
            Assert.NotEqual("bold", TextProperty(Doc, DataCell, Fo + "font-weight"));
            Assert.Equal("8pt", TextProperty(Doc, DataCell, Fo + "font-size"));
        }

        private static XElement Sheet(XDocument Doc, string Name)
        {
            // Single throws when no sheet, or more than one, carries that name.
            return Doc.Descendants(Table + "table").Single(t => (string)t.Attribute(Table + "name") == Name);
        }

        private static IEnumerable<XElement> Cells(XDocument Doc, string Name)
        {
            return Sheet(Doc, Name).Descendants(Table + "table-cell");
        }

        private static XElement NamedStyle(XDocument Doc, string Name)
        {
            // Returns null when no style has that name, and that null ends the parent walk in
            // TextProperty.
            return Doc.Descendants(Style + "style").FirstOrDefault(s => (string)s.Attribute(Style + "name") == Name);
        }

        /// <summary>
        /// The widths, in inches, of the first columns of a sheet.
        /// </summary>
        private static double[] ColumnWidths(XDocument Doc, string Name, int Count)
        {
            List<double> Result = new List<double>();
            foreach (XElement Col in Sheet(Doc, Name).Elements(Table + "table-column"))
            {
                // The width is read from the column's named style as text, a number followed by
                // in.
                string w = (string)NamedStyle(Doc, (string)Col.Attribute(Table + "style-name")).Element(Style + "table-column-properties").Attribute(Style + "column-width");
                // One element can stand for several equal columns; the repeat is expanded only
                // until Count widths are gathered, so later columns are ignored.
                int Repeat = (int?)Col.Attribute(Table + "number-columns-repeated") ?? 1;
                // The invariant culture keeps the decimal point readable under any locale; a unit
                // other than in makes Parse throw.
                for (int i = 0; i < Repeat && Result.Count < Count; i++) Result.Add(double.Parse(w.Replace("in", ""), System.Globalization.CultureInfo.InvariantCulture));
            }
            return Result.ToArray();
        }

        /// <summary>
        /// A text property of a cell's style, looked up through the styles it inherits from.
        /// </summary>
        private static string TextProperty(XDocument Doc, XElement Cell, XName Property)
        {
            // A cell without a style name falls back to Default, and each step moves to the parent
            // style, so the nearest style that sets the property wins.
            for (XElement s = NamedStyle(Doc, (string)Cell.Attribute(Table + "style-name") ?? "Default"); s != null; s = NamedStyle(Doc, (string)s.Attribute(Style + "parent-style-name")))
            {
                XElement Text = s.Element(Style + "text-properties");
                if (Text != null && Text.Attribute(Property) != null) return (string)Text.Attribute(Property);
            }
            // Reached when no style in the chain sets the property.
            return null;
        }
    }
}
