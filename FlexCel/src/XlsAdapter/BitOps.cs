/*
 * Writes 16- and 32-bit values into byte arrays, low byte first.
 */
namespace FlexCel.XlsAdapter
{
    /// <summary>
    /// Little-endian numbers in byte arrays.
    /// </summary>
    internal static class BitOps
    {
        internal static void SetWord(byte[] data, int pos, int value)
        {
            // Only the low 16 bits are kept: 0x1234 writes 0x34, then 0x12.
            data[pos] = (byte)value;
            data[pos + 1] = (byte)(value >> 8);
        }

        internal static void SetCardinal(byte[] data, int pos, long value)
        {
            // Low word first, so 0x00010002 writes 02 00 01 00.
            SetWord(data, pos, (int)value);
            SetWord(data, pos + 2, (int)(value >> 16));
        }
    }
}
