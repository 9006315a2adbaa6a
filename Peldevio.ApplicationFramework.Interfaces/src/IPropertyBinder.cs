/*
 * Binds properties of arbitrary objects to data items named by a source string, then lets callers
 * query or clear those bindings. Lookups take the target object and a property name, so each
 * getter returns one property's binding, bound item name, value converter or expression converter.
 * HasBindingCapability checks an object before binding. GetDataSourceType resolves the data type a
 * binding carries, either from a target and property or from source and target info.
 */
using System;

using Peldevio.ApplicationFramework.Interfaces.Bindings;

namespace Peldevio.ApplicationFramework.Interfaces
{
    public interface IPropertyBinder
    {
        /// <summary>
        /// propertyName and converter default to null here, whereas BindToRealtimeDataItem makes
        /// propertyName a required argument.
        /// </summary>
        bool BindToDataItem(object bindableObject, string source, string propertyName = null, object converter = null);
        bool BindToRealtimeDataItem(object bindableObject, string source, string propertyName, object converter = null);
        object RebindDataItem(object bindableObject, string source, string propertyName);

        object GetBinding(object bindableObject, string propertyName);
        string GetBoundDataItemName(object bindableObject);
        string GetBoundDataItemName(object bindableObject, string propertyName);
        IValueConverterCF GetValueConverter(object bindableObject, string propertyName);
        IExpressionConverter GetExpressionConverter(object bindableObject, string propertyName);

        bool HasBindingCapability(object bindableObject);

        void ClearAllBindings(object bindableObject);
        void ClearBinding(object bindableObject, string propertyName, bool restoreFallbackValue = false);

        Type GetDataSourceType(object target, string propertyName);

        Type GetDataSourceType(IBindingSourceInfo bindingSourceInfo, IBindingTargetInfo bindingTargetInfo);
    }
}
