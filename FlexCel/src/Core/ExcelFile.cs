namespace FlexCel.Core
{
    /// <summary>
    /// A workbook: sheets of cells with their fonts, formats and column widths. Sheets, rows and
    /// columns count from 1. Use <see cref="FlexCel.XlsAdapter.XlsFile"/> to create one.
    /// </summary>
    public abstract class ExcelFile
    {
        /// <summary>
        /// Starts an empty workbook with aSheetCount sheets and the default font and cell format of
        /// fileFormat.
        /// </summary>
        public abstract void NewFile(int aSheetCount, TExcelFileFormat fileFormat);

        /// <summary>
        /// The sheet that the cell, column and name calls act on.
        /// </summary>
        public abstract int ActiveSheet { get; set; }

        /// <summary>
        /// The name of the active sheet.
        /// </summary>
        public abstract string SheetName { get; set; }

        /// <summary>
        /// A copy of the font at fontIndex; 0 is the normal font.
        /// </summary>
        public abstract TFlxFont GetFont(int fontIndex);

        /// <summary>
        /// Replaces the font at fontIndex, and so the font of every format that uses it.
        /// </summary>
        public abstract void SetFont(int fontIndex, TFlxFont aFont);

        /// <summary>
        /// A copy of the default cell format.
        /// </summary>
        public abstract TFlxFormat GetDefaultFormat { get; }

        /// <summary>
        /// Adds a format and returns its index; an equal format already there gives its own index.
        /// </summary>
        public abstract int AddFormat(TFlxFormat format);

        /// <summary>
        /// Sets the format of a column. With resetColumn the cells the column already holds take
        /// it too; new cells in the column take it whenever they are given no format.
        /// </summary>
        public abstract void SetColFormat(int col, int XF, bool resetColumn);

        /// <summary>
        /// Sets the width of a column, in 1/256 of the width of a character.
        /// </summary>
        public abstract void SetColWidth(int col, int width);

        /// <summary>
        /// Sets a value (text, number, date, bool); a cell that already exists keeps its format.
        /// </summary>
        public abstract void SetCellValue(int row, int col, object value);

        /// <summary>
        /// Sets a value with the format XF.
        /// </summary>
        public abstract void SetCellValue(int row, int col, object value, int XF);

        /// <summary>
        /// Sets the format of a cell, keeping its value.
        /// </summary>
        public abstract void SetCellFormat(int row, int col, int XF);

        /// <summary>
        /// Saves the workbook to a file.
        /// </summary>
        public abstract void Save(string fileName);
    }
}
