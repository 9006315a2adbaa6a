using Peldevio.ApplicationFramework.Attributes;

namespace Peldevio.ApplicationFramework.Interfaces
{
    /// <summary>
    /// Defines what a symbol object provides to the system.
    /// </summary>
    public interface ISymbolBase
    {
        /// <summary>
        /// Name of the symbol in the symbol archive.
        /// </summary>
        string SymbolName { get; set; }

        double SymbolHeight { get; }

        double SymbolWidth { get; }

        /// <summary>
        /// Where the image is placed inside its owner.
        /// </summary>
        ImageAlignment ImageAlignment {get;set;}

        bool SymbolTransparent { get; set; }
    }
}
