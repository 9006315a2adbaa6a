/*
 * Adapts a toggle button so that callers can only subscribe to its Click event.
 */
using System;

namespace Peldevio.ApplicationFramework.Interfaces
{
    public interface IToggleButtonAdapter
    {
        event EventHandler Click;
    }
}
