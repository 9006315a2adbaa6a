namespace Peldevio.ApplicationFramework.Interfaces
{
    /// <summary>
    /// Alignment of an image within its owner.
    /// </summary>
    public enum ImageAlignment
    {
        /// <summary>
        /// The values are explicit so stored settings keep their meaning.
        /// </summary>
        Left = 0,
        Top = 1,
        Right = 2,
        Bottom = 3,
        Fill = 4,
    }
}
