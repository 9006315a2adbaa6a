namespace FlexCel.XlsAdapter
{
    /// <summary>
    /// The value of a cell (double, string, bool, error or null) and its format index.
    /// </summary>
    internal class TXlsCell
    {
        internal object Value;
        internal int XF;

        internal TXlsCell(int aXF)
        {
            XF = aXF;
        }
    }
}
