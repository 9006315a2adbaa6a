using System.Collections.Generic;

namespace Peldevio.ApplicationFramework.Interfaces
{
    /// <summary>
    /// Validates a property value of an item against the other items in its collection, for example
    /// to reject duplicate names.
    /// </summary>
    public interface IPropertyValidator<T> where T : class
    {
        /// <summary>
        /// Checks if the specified property value is valid for the recieved sender object. 
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="propertyName">Name of the property.</param>
        /// <param name="propertyValue">The property value.</param>
        /// <param name="items">List of items contained in the owning collection.</param>
        /// <returns>True if the specified property value is valid otherwise false.</returns>
        bool IsValid(T sender, string propertyName, object propertyValue, IList<T> items);
    }
}
