/*
 * Describes one symbol frame by its delay, given as a TimeSpan.
 */
using System;

namespace Peldevio.ApplicationFramework.Interfaces
{
    public interface ISymbolFrameInfo
    {
        TimeSpan Delay { get; }
    }
}
