using System;

namespace FlexCel.Core
{
    /// <summary>
    /// Arguments of <see cref="HtmlFontEventHandler"/>, raised when a font is exported to HTML.
    /// </summary>
    public class HtmlFontEventArgs : EventArgs
    {
    }
}
