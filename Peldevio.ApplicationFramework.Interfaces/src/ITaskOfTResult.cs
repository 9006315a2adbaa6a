namespace Peldevio.ApplicationFramework.Interfaces
{
    /// <summary>
    /// Interface for a task with a result.
    /// I.e. a command that should be run which has a return value.
    /// </summary>
    /// <typeparam name="TResult">Type of result</typeparam>
    public interface ITask<TResult>: ITask
    {
        /// <summary>
        /// Result of the task, valid after it has finished.
        /// </summary>
        TResult Result { get; }

        /// <summary>
        /// The continuation gets the typed task and its Result.
        /// </summary>
        ITask ContinueWith(System.Action<ITask<TResult>> continuation);

        /// <summary>
        /// The continuation returns the next task to run, which allows chaining.
        /// </summary>
        ITask ContinueWith(System.Func<ITask<TResult>, ITask> continuation);
    }
}
