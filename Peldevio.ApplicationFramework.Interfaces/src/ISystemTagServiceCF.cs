using System.Collections.Generic;

namespace Peldevio.ApplicationFramework.Interfaces
{
    /// <summary>
    /// The ISystemTagService have the methods and properties to provide functionality
    /// independent of the SystemTagServer component.
    /// </summary>
    /// <seealso cref="ISystemTagInfo"/>
    /// <seealso cref="SystemTagInfoType"/>
    public interface ISystemTagServiceCF
    {
        /// <summary>
        /// Updates the system tags.
        /// </summary>
        /// <param name="systemTagInfo">The system tag info.</param>
        /// <param name="newValue">The new system tag value.</param>
        void UpdateSystemTags(ISystemTagInfo systemTagInfo, VariantValue newValue);

        /// <summary>
        /// Gets the <see cref="ISystemDataItem"/>s that represents the provided system tag info.
        /// </summary>
        /// <param name="systemTagInfo">The <see cref="ISystemTagInfo"/> for which to retrieve the <see cref="ISystemDataItem"/>.</param>
        /// <returns>A list of system data items.</returns>
        /// <remarks> A list, since datatypes with sizes greater than one consist of more than one dataItem instance</remarks>
        IList<ISystemDataItem> GetSystemDataItems(ISystemTagInfo systemTagInfo);
    }
}
