/*
 * Exposes scheduler jobs as a get-only BindingList that callers can edit but not replace.
 */
using System.ComponentModel;

namespace Peldevio.ApplicationFramework.Interfaces
{
    public interface IScheduler
    {
        BindingList<ISchedulerJob> SchedulerJobs { get; }
    }
}
