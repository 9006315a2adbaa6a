/*
 * Saves and loads data item values by name and type as VariantValue, deletes them all at once, and
 * connects to data item events.
 */
using System;

namespace Peldevio.ApplicationFramework.Interfaces
{
	public interface INonVolatileService
	{
		void SaveDataItemValue(string dataItem, Type dataType, VariantValue value);
		VariantValue LoadDataItemValue(string dataItem, Type dataType);
		void DeleteAllValues();
		void ConnectToDataItemEvent();
	}
}
