namespace FlexCel.XlsAdapter
{
    /// <summary>
    /// Where records are written: the workbook stream.
    /// </summary>
    internal interface IDataStream
    {
        /// <summary>
        /// Writes the 4-byte record header: the record id, then the length of the data after it.
        /// </summary>
        void WriteHeader(ushort Id, ushort Size);

        void Write(byte[] Buffer, int Count);
    }
}
