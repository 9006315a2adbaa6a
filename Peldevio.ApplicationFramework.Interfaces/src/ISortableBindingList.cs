using System.ComponentModel;

namespace Peldevio.ApplicationFramework.Interfaces
{
    public interface ISortableBindingList
    {
        // Summary:
        //      Gets or sets the descriptor that is being used to sort the list.
        //        
        // Returns: 
        //      A System.ComponentModel.PropertyDescriptor that is being used to sort the
        //      list.
        PropertyDescriptor SortProperty { get; set; }

        /// <summary>
        /// Sorts by the property with this name instead of a descriptor.
        /// </summary>
        string SortPropertyName { get; set; }

        /// <summary>
        /// Sorts the list based on a property descriptor and a sort direction.
        /// </summary>
        /// <param name="property">
        /// The System.ComponentModel.PropertyDescriptor to sort by
        /// </param>
        /// <param name="direction">
        /// One of the values of the System.ComponentModel.ListSortDirection.
        /// </param>
        void ApplySort(PropertyDescriptor property, ListSortDirection direction);

        /// <summary>
        /// Sorts the list based on a property name and a sort direction.
        /// </summary>
        /// <param name="propertyName">
        /// Name of the property to sort the list.
        /// </param>
        /// <param name="direction">
        /// Sort direction.
        /// </param>
        void ApplySort(string propertyName, ListSortDirection direction);

        /// <summary>
        /// Sorts the list
        /// </summary>
        void ApplySort();
    }
}
