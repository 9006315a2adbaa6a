namespace FlexCel.XlsAdapter
{
    /// <summary>
    /// What records need to know while they are saved; the records written here need nothing from it.
    /// </summary>
    internal class TSaveData
    {
    }
}
