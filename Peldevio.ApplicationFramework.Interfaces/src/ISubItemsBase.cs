using System.Collections;

namespace Peldevio.ApplicationFramework.Interfaces
{
    /// <summary>
    /// The sub items interface that only handles <see cref="Items"/> .
    /// </summary>
    public interface ISubItemsBase
    {
        /// <summary>
        /// Gets or sets the items.
        /// </summary>
        /// <value>The items.</value>
        ICollection Items { get; }
    }
}
