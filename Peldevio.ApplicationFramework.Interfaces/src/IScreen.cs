using System;
using System.ComponentModel;
using System.Drawing;
using Peldevio.ApplicationFramework.Interfaces.Events;

namespace Peldevio.ApplicationFramework.Interfaces
{
    /// <summary>
    /// This interface defines the core members for a screen.
    /// </summary>
    public interface IScreen
    {
        /// <summary>
        /// Closes the screen. CloseNavigation is the separate path used by navigation.
        /// </summary>
        void Close();
        
        void CloseNavigation();
        
        void Hide();

        void Show();

        /// <summary>
        /// Shows the screen at the given position, not at its usual location.
        /// </summary>
        void Show(Point position);       
        
        void Show(Int32 left, Int32 top);

        /// <summary>
        /// StartScreen, ForwardScreen and BackScreen move through the navigation history from this
        /// screen.
        /// </summary>
        void StartScreen();

        void ForwardScreen();

        void BackScreen();

        /// <summary>
        /// Applies the access rules for SecurityGroups to this screen and its controls.
        /// </summary>
        void InitializeSecurity();

        [EditorBrowsable(EditorBrowsableState.Always)]
        Point ScreenPosition { get; set; }

        [EditorBrowsable(EditorBrowsableState.Always)]
        Size ScreenSize { get; set; }

        /// <summary>
        /// Resizes the screen; ScreenSize is the matching stored value.
        /// </summary>
        void UpdateScreenSize(Size newSize);

        SecurityGroups SecurityGroups { get; set; }

        /// <summary>
        /// A popup screen is shown over the current screen instead of replacing it.
        /// </summary>
        bool PopupScreen { get; set; }
        
        bool ModalScreen { get; set; }
        
        /// <summary>
        /// Name of the screen used as the template for this one.
        /// </summary>
        string TemplateScreen { get; set; }
        
        string StyleName { get; set; }
        
        ScreenBorderStyle BorderStyle { get; set; }

        String GetText();

        /// <summary>
        /// Gets the name of the screen.
        /// </summary>
        /// <value>The name of the screen.</value>
        string Name { get; }
        
        string ScreenTitle { get; set; }
        
        /// <summary>
        /// Null when the screen has no ID, so it cannot be opened by an ID tag.
        /// </summary>
        UInt16? ScreenID { get; set; }

        /// <summary>
        /// Raised when the screen is shown; the arguments carry the screen change.
        /// </summary>
        event EventHandler<ActiveScreenChangedEventArgs> Shown;

        /// <summary>
        /// Gets the screen adapter.
        /// </summary>
        /// <value>The screen adapter..</value>
        IScreenAdapter Adapter { get; }

        /// <summary>
        /// Gets or sets the instance name of the screen.
        /// </summary>
        string InstanceName { get; set;}

        /// <summary>
        /// Binds the alias references on the screen to their targets.
        /// </summary>
        void BindAliases();

    }
}
