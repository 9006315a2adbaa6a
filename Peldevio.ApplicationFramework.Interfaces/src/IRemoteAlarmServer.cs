/*
 * Disposable alarm server initialized with a port and a maximum number of alarm events to
 * distribute.
 */
using System;

namespace Peldevio.ApplicationFramework.Interfaces
{
    public interface IRemoteAlarmServer : IDisposable
    {
        void Initialize(int serverPort, int maximumAlarmEventsToDistribute);
    }
}
