/*
 * Database record holding one data item's name, type name and value, all as strings.
 */
namespace Peldevio.ApplicationFramework.Interfaces
{
	public interface INonVolatileDatabaseItem : IDatabaseItem
	{
		string DataItem { get; set; }
		string DataTypeName { get; set; }
		string Value { get; set; }

	}
}
