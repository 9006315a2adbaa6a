namespace FlexCel.XlsAdapter
{
    /// <summary>
    /// Errors of the xls adapter; <see cref="XlsMessages"/> gives their texts.
    /// </summary>
    internal enum XlsErr
    {
        ErrInternal,
        ErrFileIsNotXLS,
        ErrExcelInvalid
    }
}
