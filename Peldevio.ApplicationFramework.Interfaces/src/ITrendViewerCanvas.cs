/*
 * Declares the value and time scale bounds as settable doubles and the canvas width and height as
 * read-only doubles.
 */
namespace Peldevio.ApplicationFramework.Interfaces
{
    public interface ITrendViewerCanvas
    {
        double ValueScaleMaximum { get; set; }

        double ValueScaleMinimum { get; set; }

        double TimeScaleMaximum { get; set; }

        double TimeScaleMinimum { get; set; }

        double CanvasWidth { get; }

        double CanvasHeight { get; }
    }
}
