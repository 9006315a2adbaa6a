namespace FlexCel.XlsAdapter
{
    /// <summary>
    /// One record of a workbook stream: a 4-byte header (id and data length) and its data.
    /// </summary>
    internal abstract class TBaseRecord
    {
        /// <summary>
        /// Size with the header, as written to the stream.
        /// </summary>
        internal abstract int TotalSize();

        internal abstract int TotalSizeNoHeaders();

        internal abstract void SaveToStream(IDataStream DataStream, TSaveData SaveData, int Row);

        /// <summary>
        /// Records with no Pocket Excel form write nothing there.
        /// </summary>
        internal virtual void SaveToPxl(TPxlStream PxlStream, int Row, TPxlSaveData SaveData)
        {
        }

        internal static TBaseRecord Clone(TBaseRecord Source, TSheetInfo SheetInfo)
        {
            if (Source == null) return null;
            return (TBaseRecord)Source.MemberwiseClone();
        }
    }
}
