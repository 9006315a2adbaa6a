/*
 * Disposable alarm client with a settable maximum number of alarm events.
 */
using System;

namespace Peldevio.ApplicationFramework.Interfaces
{
    public interface IRemoteAlarmClient : IAlarmClient, IDisposable
    {
        int MaximumAlarmEvents { get; set; }
    }
}
