namespace Peldevio.ApplicationFramework.Interfaces
{
    /// <summary>
    /// Defines the startup tasks in the class LaunchTemplate.
    /// </summary>
    public interface IStartup
    {
        /// <summary>
        /// Common initialization procedures of ToolMgr.
        /// </summary>
        void Init();

        /// <summary>
        /// Common on startup procedures.
        /// </summary>
        void Run();
    }
}
