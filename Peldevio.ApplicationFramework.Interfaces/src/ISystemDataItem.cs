namespace Peldevio.ApplicationFramework.Interfaces
{
    /// <summary>
    /// The ISystemDataItem is the ApplicationFramework interface used to expose the 
    /// SystemDataItem internals - for data binding and data access within the
    /// framework.
    /// </summary>
    /// <remarks>
    /// NOTE: When programming, the preferred interface to use is the ISystemTagInfo interface
    /// which you obtain from the ISystemTagServiceCF service.
    /// </remarks>
    public interface ISystemDataItem : IGlobalDataItem
    {
        /// <summary>
        /// Gets the name of the System Tag Info instance.
        /// </summary>
        /// <value>The name of the System Tag Info instance.</value>
        string SystemTagInfoName { get; }

        /// <summary>
        /// Updates the system value.
        /// </summary>
        /// <param name="value">The value.</param>
        void UpdateSystemValue(VariantValue value);
    }
}
