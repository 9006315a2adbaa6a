namespace Peldevio.ApplicationFramework.Interfaces
{
    /// <summary>
    /// The interface of Peldevio.ApplicationFramework.ToolMgr.
    /// </summary>
    /// <remarks>
    /// Defines what every ToolMgr's tool provides to the system.
    /// </remarks>
    /// <seealso cref="IToolManager"/>
    public interface ITool
    {
        /// <summary>
        /// Raised upon initialization of the tool
        /// </summary>
        event IToolEventHandler Initialized;

        /// <summary>
        /// Gets or sets the name of the tool.
        /// </summary>
        /// <value>
        /// The name of the tool.
        /// </value>
        string Name { get; set;}

        /// <summary>
        /// Gets or sets the owner of this tool.
        /// </summary>
        /// <value>
        /// The owner of this tool.
        /// </value>
        object Owner { get; set;}

        /// <summary>
        /// Registers the services provided by the tool.
        /// </summary>
        /// <remarks>
        /// The method is called when the tool is added to the IToolManager.
        /// </remarks>
        void RegisterServices();

        /// <summary>
        /// Starts the tool.
        /// </summary>
        void Init();

        /// <summary>
        /// Launches this tool ander the IToolManager control.
        /// </summary>
        void Run();

        /// <summary>
        /// Stops the tool.
        /// </summary>
        void Stop();

        /// <summary>
        /// Returns whether Init has run.
        /// </summary>
        bool IsInitialized();
    }
}
