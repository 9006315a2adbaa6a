using System;

using Peldevio.ApplicationFramework.Interfaces.Events;

namespace Peldevio.ApplicationFramework.Interfaces
{
    /// <summary>
    /// Allows the sender to notify the other participants (mainly clients) when one of its properties is in changing state
    /// but before the property value is changed.
    /// </summary>
    public interface IPeldevioNotifyPropertyChanging
    {
        /// <summary>
        /// Occurs when one of sender properties is in changing state but before the actual change.
        /// </summary>
        event EventHandler<PropertyChangingEventArgs> PropertyChanging;
    }
}
