using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Peldevio.ApplicationFramework.Interfaces
{
    /// <summary>
    /// Wraps the form that is shown as a screen and exposes its lifecycle events.
    /// </summary>
    public interface IScreenAdapter
    {
        event KeyEventHandler KeyUp;
        event EventHandler Opened;
        event EventHandler Closed;
        /// <summary>
        /// Handlers can cancel closing through the CancelEventArgs.
        /// </summary>
        event CancelEventHandler Closing;

        /// <summary>
        /// Shows this screen in its startup location.
        /// Must only be used in runtime project initializing.
        /// More processing as if in the startup screen of the application.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Always)] 
        void Show();
        
        /// <summary>
        /// The overloads show the screen at a given position instead of its startup location.
        /// </summary>
        void Show(Point position);
        
        void Show(Int32 left, Int32 top);

        void Close();

        void BackScreen();
        
        void ForwardScreen();
        
        void StartScreen();

        /// <summary>
        /// The wrapped object; its type depends on the implementation.
        /// </summary>
        Object AdaptedObject { get; }
    }
}
