namespace Peldevio.ApplicationFramework.Interfaces
{
    /// <summary>
    /// The sub items interface.
    /// </summary>
    public interface ISubItems : ISubItemsBase
    {
        /// <summary>
        /// Gets the parent object.
        /// </summary>
        /// <value>The parent.</value>
        object Parent { get; }

        /// <summary>
        /// Gets the display name.
        /// </summary>
        string DisplayName { get; }
    }
}
