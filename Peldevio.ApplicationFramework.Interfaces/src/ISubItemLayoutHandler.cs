namespace Peldevio.ApplicationFramework.Interfaces
{
    /// <summary>
    /// The interface of SubItemLayoutHandler.
    /// </summary>
    /// <remarks>
    /// Used by the PlugManager to place the plugins.
    /// </remarks>
    public interface ISubitemLayoutHandler
    {
        /// <summary>
        /// Indicates if the plugin placer is have been initialized.
        /// </summary>
        bool IsInitialized { get; }

        /// <summary>
        /// Initializes the layout manager.
        /// </summary>
        void Initialize();
    }
}
