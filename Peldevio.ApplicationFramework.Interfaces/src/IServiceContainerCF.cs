/*
 * Extends IServiceProvider with adding and removing services by type, given either an instance or
 * a ServiceCreatorCallbackCF callback.
 */
using System;
using System.Runtime.InteropServices;

namespace Peldevio.ApplicationFramework.Interfaces
{
    /// <summary>
    /// ComVisible exposes the interface to COM; the overloads with promote follow the signatures of
    /// System.ComponentModel.Design.IServiceContainer.
    /// </summary>
    [ComVisible(true)]
    public interface IServiceContainerCF : IServiceProvider
    {
        void AddService(Type serviceType, ServiceCreatorCallbackCF callback);
        void AddService(Type serviceType, object serviceInstance);
        void AddService(Type serviceType, ServiceCreatorCallbackCF callback, bool promote);
        void AddService(Type serviceType, object serviceInstance, bool promote);
        void RemoveService(Type serviceType);
        void RemoveService(Type serviceType, bool promote);
    }
}
