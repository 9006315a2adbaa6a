/*
 * Bindable, typed list of resource items with an AddUnique method for adding.
 */
using System.ComponentModel;
using System.Collections.Generic;

namespace Peldevio.ApplicationFramework.Interfaces
{
    public interface IResourceItemList<TItem> : IBindingList, IList<TItem>, ITypedList
    {
        void AddUnique(TItem item);
    }
}
