using Peldevio.ApplicationFramework.Interfaces.Events;

namespace Peldevio.ApplicationFramework.Interfaces
{
    /// <summary>
    /// Interface for a component that has a value.
    /// </summary>
    /// <remarks>
    /// For instance <see cref="ISystemDataItem"/> and <see cref="IDataSource"/> implements this interface.
    /// </remarks>
    public interface IValue
    {
        /// <summary>
        /// Raised when Value changes.
        /// </summary>
        event ValueChangedEventHandler ValueChange;

        object Value { get; set;}
    }
}
