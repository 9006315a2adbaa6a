/*
 * Read-only project look and feel: brushes, colours and fonts for screens, controls and titles,
 * plus the message box delay and list item height.
 */
using System;
using System.Drawing;

namespace Peldevio.ApplicationFramework.Interfaces
{
    public interface IProjectUISettings
    {
        IBrushCF Background { get; }
        Color Foreground { get; }
        IBrushCF ControlBackground { get; }
        Color ControlForeground { get; }
        IFontSettings Font { get; }
        IFontSettings TitleFont { get; }
        TimeSpan MessageBoxDelay { get; }
        int ListItemHeight { get; }
    }
}
