/*
 * Records alarm state and connection status per server id, and publishes connection status changes
 * through ConnectionStatusChanged.
 */
using System;

using Peldevio.ApplicationFramework.Interfaces.Events;

namespace Peldevio.ApplicationFramework.Interfaces
{
    public interface IRemoteAlarmServerStateService
    {
        void UpdateState(String serverId, AlarmState alarmState, bool isStateActive);
        void UpdateConnectionStatus(String serverId, ConnectionStatus connectionStatus, String message);
        event EventHandler<ConnectionStatusEventArgs> ConnectionStatusChanged;
    }
}
