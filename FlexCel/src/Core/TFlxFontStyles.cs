using System;

namespace FlexCel.Core
{
    /// <summary>
    /// Style flags of a <see cref="TFlxFont"/>.
    /// </summary>
    [Flags]
    public enum TFlxFontStyles
    {
        /// <summary>Regular text.</summary>
        None = 0,
        /// <summary>Bold text.</summary>
        Bold = 1
    }
}
