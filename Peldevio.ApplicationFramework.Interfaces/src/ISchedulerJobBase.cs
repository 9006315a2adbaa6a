/*
 * Declares a simpler job shape whose Period is a string rather than the SchedulerJobPeriods used
 * by ISchedulerJob.
 */
using System;

namespace Peldevio.ApplicationFramework.Interfaces
{
    /// <summary>
    /// The interface of SchedulerJobBase.
    /// </summary>
    public interface ISchedulerJobBase
    {
        string Name { get; set; }

        string Period { get; set; }
        
        DateTime StartTime { get; set; }
        
        DateTime StopTime { get; set; }

        DayOfWeek Day { get; set; }
    }
}
