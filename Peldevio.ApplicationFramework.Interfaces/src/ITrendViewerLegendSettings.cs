/*
 * Holds legend visibility and position, an array of curve visibility flags, and the hair needle
 * position.
 */
using System;
using System.Drawing;

namespace Peldevio.ApplicationFramework.Interfaces
{
    public interface ITrendViewerLegendSettings
    {
        bool LegendVisible { get; set; }
        Point LegendPosition { get; set; }
        bool[] CurveVisibility { get; set; }
        Int32 HairNeedlePos { get; set; }
    }
}
