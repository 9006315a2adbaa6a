/*
 * Declares VNC server settings with change notification: an enable flag, TCP and HTTP TCP ports,
 * and view-only and full-access passwords, the same five members as the VNC region of
 * ISystemSettings.
 */
using System;
using System.ComponentModel;

namespace Peldevio.ApplicationFramework.Interfaces
{
    public interface IVncServerSettings : INotifyPropertyChanged
    {
        bool VncServerEnabled { get; set; }

        int VncTcpPort { get; set; }

        int VncHttpTcpPort { get; set; }

        String VncViewOnlyPassword { get; set; }

        String VncFullAccessPassword { get; set; }
    }
}
