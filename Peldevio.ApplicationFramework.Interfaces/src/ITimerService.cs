using System;

namespace Peldevio.ApplicationFramework.Interfaces
{
    /// <summary>
    /// Defines the interface for the timer service.
    /// </summary>
    public interface ITimerService
    {
        /// <summary>
        /// Registers the specified milliseconds.
        /// </summary>
        /// <param name="milliSeconds">The milli seconds.</param>
        /// <param name="callback">The callback.</param>
        void Register(int milliSeconds, Action<int, bool> callback);
        /// <summary>
        /// Unregisters the specified milliseconds.
        /// </summary>
        /// <param name="milliSeconds">The milli seconds.</param>
        /// <param name="callback">The callback.</param>
        void Unregister(int milliSeconds, Action<int, bool> callback);
    }
}
