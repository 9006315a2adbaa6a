namespace Peldevio.ApplicationFramework.Interfaces
{
    /// <summary>
    /// Defines that a component can be stopped. A stop
    /// implies a shutdown and that the component will be
    /// disposed. Run may not be called after stop.
    /// 
    /// Stop is for deterministic execution.
    /// Dispose only for garbage collecting.
    /// </summary>
    public interface IStoppable
    {
        /// <summary>
        /// After Stop, Run must not be called again.
        /// </summary>
        void Stop();
    }
}
