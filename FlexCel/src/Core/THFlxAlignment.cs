namespace FlexCel.Core
{
    /// <summary>
    /// Horizontal alignment of a cell. The numbers are the ones the file format stores.
    /// </summary>
    public enum THFlxAlignment
    {
        /// <summary>Text to the left, numbers to the right.</summary>
        general = 0,
        /// <summary>Everything to the left.</summary>
        left = 1
    }
}
