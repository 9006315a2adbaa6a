using System;
using System.Threading.Tasks;

namespace Peldevio.ApplicationFramework.Interfaces
{
    /// <summary>
    /// Interface for a task.
    /// I.e. a command that should be run.
    /// </summary>
    public interface ITask
    {
        /// <summary>
        /// State of the task.
        /// </summary>
        TaskStatus Status { get; }

        /// <summary>
        /// Exception thrown by the task, if any.
        /// </summary>
        Exception Exception { get; }

        /// <summary>
        /// Runs continuation after this task ends and returns the continuation task.
        /// </summary>
        ITask ContinueWith(Action<ITask> continuation);

        ITask ContinueWith(ITask continuation);

        void Start();

        /// <summary>
        /// Starts the task on the given scheduler.
        /// </summary>
        void Start(ITaskScheduler scheduler);

        /// <summary>
        /// Blocks until the task ends.
        /// </summary>
        void Wait();
    }
}
