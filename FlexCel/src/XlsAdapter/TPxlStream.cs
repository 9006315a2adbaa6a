namespace FlexCel.XlsAdapter
{
    /// <summary>
    /// A Pocket Excel stream; no record of this library writes one yet.
    /// </summary>
    internal class TPxlStream
    {
    }
}
