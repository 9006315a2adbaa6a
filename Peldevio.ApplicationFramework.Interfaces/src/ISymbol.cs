using System;
using Peldevio.ApplicationFramework.Attributes;

namespace Peldevio.ApplicationFramework.Interfaces
{
    /// <summary>
    /// Defines the interface for an symbol control.
    /// </summary>
    public interface ISymbol
    {
        /// <summary>
        /// When true, the symbol is stretched to the control size.
        /// </summary>
        bool Stretch { get; set;}

        string SymbolName { get; set; }

        bool Transparent { get; set;}

        Double SymbolWidth { get; set; }

        Double SymbolHeight { get; set; }

        /// <summary>
        /// Resets the control to the symbol's own size.
        /// </summary>
        void ResetSize();

        void Refresh();
    }
}
