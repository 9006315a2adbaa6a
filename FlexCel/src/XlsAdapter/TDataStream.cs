using System.IO;

namespace FlexCel.XlsAdapter
{
    /// <summary>
    /// An <see cref="IDataStream"/> over a stream, little-endian as the file format wants.
    /// </summary>
    internal class TDataStream : IDataStream
    {
        private readonly Stream FStream;

        internal TDataStream(Stream aStream)
        {
            FStream = aStream;
        }

        public void WriteHeader(ushort Id, ushort Size)
        {
            byte[] Header = new byte[4];
            BitOps.SetWord(Header, 0, Id);
            BitOps.SetWord(Header, 2, Size);
            FStream.Write(Header, 0, Header.Length);
        }

        public void Write(byte[] Buffer, int Count)
        {
            FStream.Write(Buffer, 0, Count);
        }
    }
}
