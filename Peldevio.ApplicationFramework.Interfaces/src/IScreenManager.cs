/*
 * Declares the screen manager contract: registering screens and dialogs, tracking the active, back
 * and forward screens and the open screen list, showing and hiding a wait hourglass, and raising
 * events when the main screen is shown and the active screen changes. Navigation is offered both
 * as plain calls and as members tagged with the Action attribute, and each navigation kind has a
 * matching Log method that takes object, event, action and description names.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Peldevio.ApplicationFramework.Interfaces.Events;
using Peldevio.ApplicationFramework.Attributes;
using Peldevio.ApplicationFramework.Interfaces.ScreenNavigation;

namespace Peldevio.ApplicationFramework.Interfaces
{
    public interface IScreenManager
    {
        void Init();
        IMainScreen GetMainScreen(object screen);
        /// <summary>
        /// MainScreen has no setter, so only the implementation sets the main screen.
        /// </summary>
        IMainScreen   MainScreen { get;  }
        void StartUpScreen(IScreen screen);

        void StartScreen();

        bool RegisterScreen(IScreen screen);

        void ClosingScreen(IScreen screen);

        void CloseActiveScreen(IScreen screen);

        void PushActiveScreenToStack();

        IScreen ForwardScreen { get; }

        IScreen BackScreen { get; }

        IScreen ActiveScreen { get; }

        /// <summary>
        /// StartUpScreenType holds a Type rather than an instance, so the startup screen can be
        /// named before any instance exists.
        /// </summary>
        Type StartUpScreenType { get; set; }

        IList<IScreen> OpenScreens { get; }

        void ShowHourglass();
        /// <summary>
        /// Unlike ShowHourglass, this overload takes the centre coordinates at which the hourglass
        /// is placed.
        /// </summary>
        void ShowHourglassNoDelay(Int32 xCenterPosition, Int32 yCenterPosition);
        void HideHourglass(IScreen screen);

        // event for launching actions after all screens have loaded.
        event EventHandler MainScreenShown;
        /// <summary>
        /// Uses ActiveScreenChangedEventArgs, the same argument type as IScreen.Shown.
        /// </summary>
        event EventHandler<ActiveScreenChangedEventArgs> ActiveScreenChanged;

        /// <summary>
        /// RegisterDialog accepts either a Windows Forms Form or an IClosableDialogCF, so both
        /// kinds of dialog go through the same registration.
        /// </summary>
        void RegisterDialog(Form form);
        void RegisterDialog(IClosableDialogCF form);


        /// <summary>
        /// ExplicitAuditTrail is set on all three attributed navigation actions; ActionCloseScreen
        /// carries no Action attribute.
        /// </summary>
        [Action(
            Name = "ShowStartScreen",
            ActionName = "Show Start Screen",
            Image = "pack://application:,,,/ResourcesIde;component/Images/Actions/screen_home.png",
            GroupName = "ScreenActionGroup", ReferenceType = ReferenceType.Service,
            ExplicitAuditTrail = true)]
        void ActionStartScreen();

        [Action(
            Name = "ShowPreviousScreen",
            ActionName = "Show Previous Screen",
            Image = "pack://application:,,,/ResourcesIde;component/Images/Actions/screen_previous.png",
            GroupName = "ScreenActionGroup", ReferenceType = ReferenceType.Service,
            ExplicitAuditTrail = true)]
        void ActionBackScreen();

        [Action(
            Name = "ShowNextScreen",
            ActionName = "Show Next Screen",
            Image = "pack://application:,,,/ResourcesIde;component/Images/Actions/screen_next.png",
            GroupName = "ScreenActionGroup", ReferenceType = ReferenceType.Service,
            ExplicitAuditTrail = true)]
        void ActionForwardScreen();

        void ActionCloseScreen();

        /// <summary>
        /// Unlike the four per-action Log methods, this one also takes a ScreenStackInfo.
        /// </summary>
        void LogScreenJumpAction(ScreenStackInfo info, string objectName, string eventName, string action, string description);

        void LogActionBackScreen(string objectName, string eventName, string action, string description);

        void LogActionForwardScreen(string objectName, string eventName, string action, string description);

        void LogActionStartScreen(string objectName, string eventName, string action, string description);

        void LogActionCloseScreen(string objectName, string eventName, string action, string description);
    }
}
