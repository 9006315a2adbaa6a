/*
 * Central OPC client service that owns the global controller and the bindable list of controllers,
 * and raises ControllersInitialized once that list is ready. Data items are created against a
 * controller through AddNewDataItem overloads, and global data items are found by item or by name.
 * Per-controller run-time settings are loaded from and saved to a folder as a SortedList keyed by
 * string. The settings dialog signals closing through RunTimeDriverSettingsClosed.
 */
using System;
using System.Collections.Generic;
using Peldevio.ApplicationFramework.Interop.DataSource;

namespace Peldevio.ApplicationFramework.Interfaces
{
	public interface IOpcClientServiceCF
	{
		IGlobalController GlobalController { get; }
		IExtendedBindingList<IDataSourceContainer> Controllers { get; }
		event EventHandler ControllersInitialized;

		IDataItemBase AddNewDataItem(string name, string id, IControllerBase controller);
		IDataItemBase AddNewDataItem(Type itemType, string name, string id, IControllerBase controller);
        /// <summary>
        /// The new() constraint lets the generic overload create T directly, without passing a Type
        /// as the non-generic overload does.
        /// </summary>
        IDataItemBase AddNewDataItem<T>(string name, string id, IControllerBase controller) where T : IDataItemBase, new();
        IDataItemBase AddNewDataItem(string name, string id, IControllerBase controller, bool logToAuditTrail, double offset, double gain, BEDATATYPE beDataType, short size);
		IDataItemBase AddNewDataItem(IGlobalDataItem globalDataItem, string id, string controllerName);

		SortedList<string, ControllerRunTimeSetting> LoadControllerRunTimeSettings(string folderPath);
		void SaveControllerRunTimeSettings(SortedList<string, ControllerRunTimeSetting> controllerRunTimeSettings, string folderPath);
		bool ShowRunTimeDriverSettings(string controller);
		event EventHandler RunTimeDriverSettingsClosed;

		IGlobalDataItem FindGlobalDataItem(IDataItem dataItem);
		IGlobalDataItem FindGlobalDataItem(string name);

	}
}
