using System.Drawing;
using Peldevio.ApplicationFramework.Attributes;

namespace Peldevio.ApplicationFramework.Interfaces
{
    /// <summary>
    /// Interface for methods supplied by the <see cref="ISymbolService"/>.
    /// </summary>
    public interface ISymbolServiceCF
    {
        /// <summary>
        /// Gets the image depicting a symbol that
        /// can not be found in the normal manner.
        /// </summary>
        INativeBitmap DefaultImage { get; }

        /// <summary>
        /// Finds a symbol from the symbol service archive specified by the symbol's name.
        /// </summary>
        /// <param name="symbolName">
        /// The name of the symbol including its extension.
        /// </param>
        /// <returns>
        /// If found it returns an <see cref="INativeBitmap"/>.
        /// If not, the filename is validated and the
        /// <see cref="ISymbolService.DefaultImage"/> is returned.
        /// </returns>
        INativeBitmap GetSymbol(string symbolName);

        /// <summary>
        /// Same as GetSymbol but for animated symbols.
        /// </summary>
        INativeBitmap GetAnimationSymbol(string symbolName);

        /// <summary>
        /// Closes a symbol image.
        /// </summary>
        /// <param name="symbol">
        /// The <see cref="INativeBitmap"/>
        /// holding the symbol image.
        /// </param>
        void CloseSymbol(INativeBitmap symbol);

        /// <summary>
        /// Draws an image.
        /// </summary>
        /// <param name="graphics">
        /// The <see cref="Graphics"/>
        /// on which the image should be drawn.
        /// </param>
        /// <param name="bitmap">
        /// The <see cref="INativeBitmap"/>
        /// holding the image.
        /// </param>
        /// <param name="rectangle">
        /// The rectangle for the placement of the image.
        /// </param>
        void DrawImage(Graphics graphics, INativeBitmap bitmap, Rectangle rectangle);

        /// <summary>
        /// Draws an image transparent.
        /// </summary>
        /// <param name="graphics">
        /// The <see cref="Graphics"/>
        /// on which the image should be drawn.
        /// </param>
        /// <param name="bitmap">
        /// The <see cref="INativeBitmap"/>
        /// holding the image.
        /// </param>
        /// <param name="rectangle">
        /// The rectangle for the placement of the image.
        /// </param>
        void DrawImageTransparent(Graphics graphics, INativeBitmap bitmap, Rectangle rectangle);

        /// <summary>
        /// Draws an image transparent.
        /// </summary>
        /// <param name="graphics">
        /// The <see cref="Graphics"/>
        /// on which the image should be drawn.
        /// </param>
        /// <param name="bitmap">
        /// The <see cref="INativeBitmap"/>
        /// holding the image.
        /// </param>
        /// <param name="rectangle">
        /// The rectangle for the placement of the image.
        /// </param>
        /// <param name="transparentColor">
        /// The color that should be transparent.
        /// </param>
        void DrawImageTransparent(Graphics graphics, INativeBitmap bitmap, Rectangle rectangle, Color transparentColor);

        /// <summary>
        /// Draws an image.
        /// </summary>
        /// <param name="graphics">
        /// The <see cref="Graphics"/>
        /// on which the image should be drawn.
        /// </param>
        /// <param name="bitmap">
        /// The <see cref="INativeBitmap"/>
        /// holding the image.
        /// </param>
        /// <param name="destinationRectangle">
        /// The rectangle for the placement of the image.
        /// </param>
        /// <param name="sourceRectangle">
        /// The rectangle for the source of the image.
        /// </param>
        void DrawImage(Graphics graphics, INativeBitmap bitmap,
                       Rectangle destinationRectangle, Rectangle sourceRectangle);

        /// <summary>
        /// Draws an image transparent.
        /// </summary>
        /// <param name="graphics">
        /// The <see cref="Graphics"/>
        /// on which the image should be drawn.
        /// </param>
        /// <param name="bitmap">
        /// The <see cref="INativeBitmap"/>
        /// holding the image.
        /// </param>
        /// <param name="destinationRectangle">
        /// The rectangle for the placement of the image.
        /// </param>
        /// <param name="sourceRectangle">
        /// The rectangle for the source of the image.
        /// </param>
        void DrawImageTransparent(Graphics graphics, INativeBitmap bitmap,
                                  Rectangle destinationRectangle, Rectangle sourceRectangle);

        /// <summary>
        /// Draws an image transparent.
        /// </summary>
        /// <param name="graphics">
        /// The <see cref="Graphics"/>
        /// on which the image should be drawn.
        /// </param>
        /// <param name="bitmap">
        /// The <see cref="INativeBitmap"/>
        /// holding the image.
        /// </param>
        /// <param name="destinationRectangle">
        /// The rectangle for the placement of the image.
        /// </param>
        /// <param name="sourceRectangle">
        /// The rectangle for the source of the image.
        /// </param>
        /// <param name="transparentColor">
        /// The color that should be transparent.
        /// </param>
        void DrawImageTransparent(Graphics graphics, INativeBitmap bitmap,
                                  Rectangle destinationRectangle, Rectangle sourceRectangle,
                                  Color transparentColor);

        /// <summary>
        /// Draws an image.
        /// </summary>
        /// <param name="graphics">
        /// The <see cref="Graphics"/>
        /// on which the image should be drawn.
        /// </param>
        /// <param name="bitmap">
        /// The <see cref="INativeBitmap"/>
        /// holding the image.
        /// </param>
        /// <param name="destinationRectangle">
        /// The rectangle for the placement of the image.
        /// </param>
        /// <param name="sourceRectangle">
        /// The rectangle for the source of the image.
        /// </param>
        /// <param name="clipRectangle">
        /// The rectangle that represent an image clip.
        /// </param>
        void DrawImage(Graphics graphics, INativeBitmap bitmap,
                       Rectangle destinationRectangle, Rectangle sourceRectangle,
                       Rectangle clipRectangle);

        /// <summary>
        /// Draws an image transparent.
        /// </summary>
        /// <param name="graphics">
        /// The <see cref="Graphics"/>
        /// on which the image should be drawn.
        /// </param>
        /// <param name="bitmap">
        /// The <see cref="INativeBitmap"/>
        /// holding the image.
        /// </param>
        /// <param name="destinationRectangle">
        /// The rectangle for the placement of the image.
        /// </param>
        /// <param name="sourceRectangle">
        /// The rectangle for the source of the image.
        /// </param>
        /// <param name="clipRectangle">
        /// The rectangle that represent an image clip.
        /// </param>
        void DrawImageTransparent(Graphics graphics, INativeBitmap bitmap,
                                  Rectangle destinationRectangle, Rectangle sourceRectangle,
                                  Rectangle clipRectangle);

        /// <summary>
        /// Draws an image transparent.
        /// </summary>
        /// <param name="graphics">
        /// The <see cref="Graphics"/>
        /// on which the image should be drawn.
        /// </param>
        /// <param name="bitmap">
        /// The <see cref="INativeBitmap"/>
        /// holding the image.
        /// </param>
        /// <param name="destinationRectangle">
        /// The rectangle for the placement of the image.
        /// </param>
        /// <param name="sourceRectangle">
        /// The rectangle for the source of the image.
        /// </param>
        /// <param name="clipRectangle">
        /// The rectangle that represent an image clip.
        /// </param>
        /// <param name="transparentColor">
        /// The color that should be transparent.
        /// </param>
        void DrawImageTransparent(Graphics graphics, INativeBitmap bitmap,
                                  Rectangle destinationRectangle, Rectangle sourceRectangle,
                                  Rectangle clipRectangle,
                                  Color transparentColor);

        /// <summary>
        /// Checks if the supplied symbol is transparent.
        /// </summary>
        /// <param name="symbolName">Name of the symbol to check if transparent</param>
        /// <returns>Transparency setting for the symbol</returns>
        bool IsTransparent(string symbolName);

        /// <summary>
        /// Checks if the supplied animation symbol is transparent.
        /// </summary>
        /// <param name="symbolName">Name of the animation symbol to check if transparent</param>
        /// <returns>Transparency setting for the symbol</returns>
        bool IsAnimationTransparent(string symbolName);

        /// <summary>
        /// Load the cabinet file given by the input string. For backwards competability only.
        /// </summary>
        void Load(string path);

        /// <summary>
        /// Create a zip archive containing all the supplied symbols with a configuration file.
        /// The configuration file contains references to the supplied symbols. The file is 
        /// stored in the symbols folder. The path to the symbols folder must be supplied in
        /// the parameter.
        /// </summary>
        /// <param name="symbolsFolderPath">An absolute path to the symbols folder</param>
        /// <param name="buildTarget">The target build enum value used to identify multiple builds of symbol archives</param>
        /// <returns>The output file path as a string. Null if archive file couldn't be created</returns>
        string GetZipArchive(string symbolsFolderPath, TargetEnum buildTarget);
    }
}
