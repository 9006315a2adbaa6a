using Peldevio.ApplicationFramework.Interfaces;
using System;

namespace Peldevio.ApplicationFramework.Interfaces
{
    /// <summary>
    /// Wraps a trend control for curves, scale and legend.
    /// </summary>
    public interface ITrendAdapter
    {
        ICurveList Curves { get; }

        /// <summary>
        /// Defines number of major ticks on valuescale.
        /// </summary>
        int ValueScaleMajorTickCount { get; set; }

        /// <summary>
        /// Defines number of minor ticks on valuescale.
        /// </summary>
        int ValueScaleMinorTickCount { get; set; }

        /// <summary>
        /// The minimum is meant to stay below the maximum.
        /// </summary>
        double ValueScaleMinimum { get; set; }

        double ValueScaleMaximum { get; set; }

        /// <summary>
        /// Start and Stop control updating of the trend.
        /// </summary>
        void Start();

        void Stop();

        void ShowLegend();

        /// <summary>
        /// Shows the legend at the given position.
        /// </summary>
        void ShowLegend(int xPos, int yPos);

        /// <summary>
        /// Switches the trend to the named history mode.
        /// </summary>
        void ShowHistory(String trendHistoryMode);
    }
}
