/*
 * Declares a scheduled job that is an IComponent with property-change notification, holding
 * period, start and stop dates and times, weekday, duration and action settings.
 */
using System;
using System.ComponentModel;

namespace Peldevio.ApplicationFramework.Interfaces
{
    public interface ISchedulerJob : INotifyPropertyChanged, IComponent
    {
        String Name { get; set; }

        Boolean JobIsActivated { get; set; }

        /// <summary>
        /// JobIsEnded has no setter, so only the implementation decides it.
        /// </summary>
        Boolean JobIsEnded { get; }

        SchedulerJobPeriods Period { get; set; }

        DateTime Start { get; set; }

        DateTime StartDate { get; set; }

        DateTime StartTime { get; set; }

        DateTime StopDate { get; set; }

        DateTime StopTime { get; set; }

        DayOfWeek Day { get; set; }

        string DescriptiveName { get; set; }

        TimeSpan Duration { get; set; }

        /// <summary>
        /// Check takes the time to test against as a parameter instead of reading a clock through
        /// this contract.
        /// </summary>
        void Check(DateTime now);

        string DataConnection { get; set; }

        string ActionName { get; set; }

        bool StopTimeEnabled { get; set; }
    }
}
