using System;

namespace Peldevio.ApplicationFramework.Interfaces
{
    /// <summary>
    /// The interface that defines a timer event. 
    /// </summary>
    /// <seealso cref="ITimerService"/>
    public interface ITimerEvent : IDisposable
    {
        /// <summary>
        /// The Tick arguments follow the timer service callback signature.
        /// </summary>
        event Action<int, bool> Tick;

        /// <summary>
        /// Number of handlers on the timer.
        /// </summary>
        int EventCount { get; }
    }
}
