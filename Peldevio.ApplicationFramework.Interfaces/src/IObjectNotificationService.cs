/*
 * Two events share one handler type, an immediate and a delayed one, and NotifyObjectChanged takes
 * a flag choosing delay.
 */
using Peldevio.ApplicationFramework.Interfaces.Events;

namespace Peldevio.ApplicationFramework.Interfaces
{
    public interface IObjectNotificationService
    {
        event ObjectChangedEventHandler ObjectChanged;
        event ObjectChangedEventHandler DelayedObjectChanged;
        void NotifyObjectChanged(bool delay);
    }
}
