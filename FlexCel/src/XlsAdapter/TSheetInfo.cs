namespace FlexCel.XlsAdapter
{
    /// <summary>
    /// The sheets a record is copied between, for records that refer to sheets.
    /// </summary>
    internal class TSheetInfo
    {
    }
}
