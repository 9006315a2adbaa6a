namespace Peldevio.ApplicationFramework.Interfaces
{
    /// <summary>
    /// The SystemTagInfo interface is the Application Framework interface for the SystemTagInfo component.
    /// </summary>
    /// <remarks>
    /// This interface is commonly retrieved from the <see cref="ISystemTagServiceCF"/>,
    /// through a call to <see cref="ISystemTagServiceCF.GetSystemDataItems"/>
    /// </remarks>
    /// <seealso cref="ISystemTagServiceCF"/>
    public interface ISystemTagInfo
    {
        /// <summary>
        /// DisplayName is shown to the user; Name is used to look the tag up.
        /// </summary>
        string DisplayName { get; set; }

        string Name { get; set; }

        string Description { get; set; }

        string Category { get; set; }

        /// <summary>
        /// Read-only starting value of the system tag.
        /// </summary>
        VariantValue InitialValue { get; }

        /// <summary>
        /// When true, the tag is updated even when nothing is bound to it.
        /// </summary>
        bool AlwaysActive { get; set; }
    }
}
