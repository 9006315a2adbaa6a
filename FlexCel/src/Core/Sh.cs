using System.IO;

namespace FlexCel.Core
{
    /// <summary>
    /// Stream helpers that read or write a whole block at once.
    /// </summary>
    internal static class Sh
    {
        /// <summary>
        /// Reads count bytes into data at ofs, calling the stream as often as it needs. When the
        /// stream ends first it throws, unless AllowShort is set; it returns the bytes read.
        /// </summary>
        internal static int Read(Stream aStream, byte[] data, int ofs, int count, bool AllowShort)
        {
            int Total = 0;
            while (Total < count)
            {
                int n = aStream.Read(data, ofs + Total, count - Total);
                if (n <= 0)
                {
                    if (AllowShort) break;
                    throw new EndOfStreamException();
                }
                Total += n;
            }
            return Total;
        }

        internal static void Write(Stream aStream, byte[] data, int ofs, int count)
        {
            aStream.Write(data, ofs, count);
        }
    }
}
