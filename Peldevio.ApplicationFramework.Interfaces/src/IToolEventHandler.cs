namespace Peldevio.ApplicationFramework.Interfaces
{
    /// <summary>
    /// Handler for events raised by a tool.
    /// </summary>
    public delegate void IToolEventHandler(ITool beTool);
}
