/*
 * One recipe entry linking a column to a data connection and its data item, with a value and its
 * owning recipe.
 */
using System.ComponentModel;

namespace Peldevio.ApplicationFramework.Interfaces
{
    public interface IRecipeItem : IComponent, INotifyPropertyChanged
    {
        string ColumnName { get; set; }
        IDataItemBase DataItem { get; }
        string Name { get; set; }
        string DataConnection { get; set; }
        IRecipe Recipe { get; set; }
        object Value { get; set; }

    }
}
