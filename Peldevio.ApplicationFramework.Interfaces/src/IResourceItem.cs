/*
 * Resource entry identified by Key, holding a reference value, per-language values and a current
 * value, with SetValue and Update to change them and notification of property changes.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace Peldevio.ApplicationFramework.Interfaces
{
    public interface IResourceItem : INotifyPropertyChanged
    {
        string Key { get; set; }
        object ReferenceValue { get; set; }
        object CurrentValue { get; set; }
        IDictionary<string, object> LanguageValues { get; }
        void SetValue(string name, object value);
        void Update();
    }
}
