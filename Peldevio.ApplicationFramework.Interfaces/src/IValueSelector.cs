/*
 * Extends IValue with adding items, clearing them, and getting or setting the selected item.
 */
namespace Peldevio.ApplicationFramework.Interfaces
{
    public interface IValueSelector : IValue
    {
        void Add(object item);

        void Clear();

        object SelectedItem { get; set; }
    }
}
