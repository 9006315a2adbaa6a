/*
 * Declares an adapter whose only member is the SelectionChanged event.
 */
using System;

namespace Peldevio.ApplicationFramework.Interfaces
{
    public interface ISelectorAdapter
    {
        event EventHandler SelectionChanged;
    }
}
