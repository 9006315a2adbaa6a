namespace FlexCel.XlsAdapter
{
    /// <summary>
    /// What records need while they are saved to a Pocket Excel stream.
    /// </summary>
    internal class TPxlSaveData
    {
    }
}
