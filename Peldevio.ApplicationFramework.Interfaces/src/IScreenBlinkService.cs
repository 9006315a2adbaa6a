namespace Peldevio.ApplicationFramework.Interfaces
{
    /// <summary>
    /// Service to perform changes with all components depending upon screen's blink state.
    /// </summary>
    public interface IScreenBlinkService
    {
        /// <summary>
        /// Both the old and new interval are passed so a control can be moved between timer
        /// interval groups.
        /// </summary>
        void BlinkIntervalChanged(object control, bool isBlinkEnabled, int oldBlinkInterval, int newBlinkInterval);
        
        /// <summary>
        /// Called when blinking is turned on or off for a control at the given interval.
        /// </summary>
        void IsBlinkEnabledChanged(object control, bool isBlinkEnabled, int blinkInterval);
    }
}
