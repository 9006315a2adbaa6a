/*
 * Alarm route with filters on item display name, group and display text, and SupportsAlarmEvent to
 * test whether an alarm event applies. RouteMessage routes an event to the route's bindable
 * receiver list, and MessageSent reports a distribution. Scheduler jobs, added with a period, day
 * and start and stop times, sit in a bindable list. ValidateReceiverContactsExistInAddressBook
 * checks the receivers against the address book.
 */
using System;
using System.ComponentModel;

using Peldevio.ApplicationFramework.Interfaces.Events;

namespace Peldevio.ApplicationFramework.Interfaces
{
    public interface IRoute : IRouteState
    {
        event EventHandler<DistributionInfoEventArgs> MessageSent;

        int Id { get; set; }
        string Name { get; set; }
        bool DistributionComplete { get; set; }

        void RouteMessage(ITransferAlarmEvent transferAlarmEvent);
        BindingList<IReceiver> Receivers { get; set; }
        bool SupportsAlarmEvent(ITransferAlarmEvent transferAlarmEvent);
        string FilterAlarmItemDisplayName { get; set; }
        string FilterAlarmGroupName { get; set; }
        string FilterAlarmItemDisplayText { get; set; }
        ContactValidationResult ValidateReceiverContactsExistInAddressBook();
        int MessageSentListenerCount { get; set; }

        // Scheduler
        BindingList<object> SchedulerJobs { get; set; }
        bool DeleteSchedulerJobFromList(object schedulerJob);
        string GetSchedulerJobName();
        void AddSchedulerJob(string name, SchedulerJobPeriods period, DayOfWeek day, DateTime startTime, DateTime stopTime);
        RouteAction RouteAction { get; set; }
    }
}
