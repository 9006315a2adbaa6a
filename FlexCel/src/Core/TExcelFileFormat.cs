namespace FlexCel.Core
{
    /// <summary>
    /// The Excel version whose defaults (font, cell format) a new file takes.
    /// </summary>
    public enum TExcelFileFormat
    {
        /// <summary>Excel 2007 and newer: Calibri 11.</summary>
        v2007
    }
}
