/*
 * Keeps a record as its numeric id and raw bytes, and writes them back unchanged behind a header
 * that holds the id and the data length.
 */
namespace FlexCel.XlsAdapter
{
    /// <summary>
    /// A record held as its id and raw data.
    /// </summary>
    internal class TxBaseRecord : TBaseRecord
    {
        internal int Id;
        internal byte[] Data;

        internal TxBaseRecord(int aId, byte[] aData)
        {
            Id = aId;
            Data = aData;
        }

        /// <summary>
        /// The 4 is the header: WriteHeader takes the id and the length as two ushorts. The data
        /// follows it.
        /// </summary>
        internal override int TotalSize()
        {
            return 4 + Data.Length;
        }

        internal override int TotalSizeNoHeaders()
        {
            return Data.Length;
        }

        internal override void SaveToStream(IDataStream DataStream, TSaveData SaveData, int Row)
        {
            DataStream.WriteHeader((ushort)Id, (ushort)Data.Length);
            DataStream.Write(Data, Data.Length);
        }
    }
}
