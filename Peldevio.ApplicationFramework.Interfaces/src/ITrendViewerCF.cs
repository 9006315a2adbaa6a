/*
 * Extends ITrendViewerCanvas with a time range and offset, a read-only update interval, curves,
 * tick counts, legend and history display, and calls that invalidate or rebuild the work area and
 * update the curves.
 */
using System;
using Peldevio.ApplicationFramework.Interfaces;

namespace Peldevio.ApplicationFramework.Interfaces
{
    public interface ITrendViewerCF : ITrendViewerCanvas
    {
        TimeSpan TimeRange { get; set; }

        TimeSpan TimeOffset { get; set; }

        Int32 UpdateInterval { get; }

        /// <summary>
        /// Curves has no setter, so callers change the curves through the ICurveList and cannot
        /// replace the list.
        /// </summary>
        ICurveList Curves { get; }

        String FullName { get; }

        /// <summary>
        /// Defines number of major ticks on valuescale.
        /// </summary>
        int ValueScaleMajorTickCount { get; set; }

        /// <summary>
        /// Defines number of minor ticks on valuescale.
        /// </summary>
        int ValueScaleMinorTickCount { get; set; }

        void ShowHistory(String trendHistoryMode);

        void ShowLegend();

        /// <summary>
        /// This ShowLegend overload places the legend at the given Int32 x and y positions, while
        /// the parameterless form takes no position.
        /// </summary>
        void ShowLegend(Int32 xPos, Int32 yPos);

        void CloseTrendLegend();

        ITrendViewerLegendSettings TrendViewerLegendSettings { get;}

        void InvalidateWorkArea();
        void RecreateWorkArea();
        void UpdateCurves();
    }
}
