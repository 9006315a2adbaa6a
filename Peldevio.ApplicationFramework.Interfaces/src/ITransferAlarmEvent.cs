/*
 * Describes an alarm event by two Guids, state, text, group and item names, a nullable time for
 * each state change, and a count.
 */
using System;

namespace Peldevio.ApplicationFramework.Interfaces
{
    public interface ITransferAlarmEvent
    {
        Guid GuiId { get; set;}

        Guid Id { get; set;}

        AlarmState State { get; set;}

        String Text { get; set;}

        String AlarmGroupName { get; set;}

        String AlarmItemDisplayName { get; set;}

        DateTime? AcknowledgeTime { get; set; }

        DateTime? ActiveTime { get; set; }

        DateTime? InActiveTime { get; set; }

        DateTime? NormalTime { get; set; }

        /// <summary>
        /// ActualStateTime has no setter, so its value comes from the implementation rather than
        /// from callers.
        /// </summary>
        DateTime? ActualStateTime { get; }

        Int32 Count { get; set; }

        Object[] FormatAlarmObject { get; }

        string ToShortString();
    }
}
