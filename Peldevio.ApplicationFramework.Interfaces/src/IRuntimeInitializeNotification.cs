/*
 * Adds IntancesCreated and Ran events to the BeginInit, EndInit and Initialized contract of
 * ISupportInitializeNotification.
 */
using System;

namespace Peldevio.ApplicationFramework.Interfaces
{
    public interface IRuntimeInitializeNotification : System.ComponentModel.ISupportInitializeNotification
    {
        event EventHandler IntancesCreated;
        event EventHandler Ran;
    }
}
