namespace FlexCel.XlsAdapter
{
    /// <summary>
    /// Something that writes itself as BIFF8 records.
    /// </summary>
    internal interface ISaveBiff8
    {
        void SaveToStream(IDataStream DataStream, TSaveData SaveData, int Row);
    }
}
