namespace Peldevio.ApplicationFramework.Interfaces
{
    /// <summary>
    /// Provides an object that represent a way to schedule tasks
    /// </summary>
    public interface ITaskScheduler
    {
        /// <summary>
        /// Queues a task to the scheduler
        /// </summary>
        /// <param name="task">
        /// The task to queue
        /// </param>
        void Schedule(ITask task);
    }
}
