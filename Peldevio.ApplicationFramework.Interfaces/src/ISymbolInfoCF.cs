/*
 * Describes a symbol by file and symbol name, integer size, transparency and a list of timed
 * frames.
 */
using System.Collections.Generic;

namespace Peldevio.ApplicationFramework.Interfaces
{
    public interface ISymbolInfoCF
    {
        string FileName { get; }

        string SymbolName { get; }

        int Height { get; }

        int Width { get; }

        bool Transparent { get; }

        IList<ISymbolFrameInfo> Frames { get; }
    }
}
