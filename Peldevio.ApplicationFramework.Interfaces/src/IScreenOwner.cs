namespace Peldevio.ApplicationFramework.Interfaces
{
    /// <summary>
    /// This interface is used to retrieve AppearanceManager Name from the screen (for usercontrol)
    /// </summary>
    public interface IScreenOwner
    {
        /// <summary>
        /// Name of the screen that owns a user control, used to find its appearance settings.
        /// </summary>
        string ScreenOwnerName { get; set; }
    }
}
