/*
 * Run-time settings for the main screen: title, size, startup position, maximized and topmost
 * state, border style, input delay, on-screen keyboard use and layout name, and terminal group.
 */
using System.Drawing;

namespace Peldevio.ApplicationFramework.Interfaces
{
    public interface IProjectRunTimeSettings
    {
        string MainScreenTitle { get; set; }
        bool Topmost { get; set; }
        bool MaximizeOnStartup { get; set; }
        Point StartupLocation { get; set; }
        Size MainScreenSize { get; set; }
        ScreenBorderStyle BorderStyle { get; set; }
        int InputDelay { get; set; }
        bool IsOnScreenKeyboardEnabled { get; set; }
        string KeyboardLayoutName { get; set; }
        TerminalGroup TerminalGroup { get; set; }
    }
}
