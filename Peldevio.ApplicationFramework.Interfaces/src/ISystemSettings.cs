using System;
using System.Collections.Generic;
using Peldevio.ApplicationFramework.Attributes;

namespace Peldevio.ApplicationFramework.Interfaces
{
    /// <summary>
    /// Device settings, such as backlight, ports, region, FTP and VNC.
    /// </summary>
    public interface ISystemSettings
    {
        /// <summary>
        /// Gets or sets the project GUID.
        /// </summary>
        /// <remarks>
        /// If the project GUID is not yet set, a new GUID
        /// will be returned, but not persisted. The persistence
        /// of the project's settings (including the project
        /// GUID) is responsibility of the SystemSettings 
        /// component.
        /// </remarks>
        Guid ProjectGuid { get; set; }

        /// <summary>
        /// Name spelled as it stands; renaming breaks stored settings and callers.
        /// </summary>
        bool AutomaticallyTurnOfBacklight { get; set; }

        /// <summary>
        /// Idle time before the backlight is turned off, used when the setting above is true.
        /// </summary>
        double BacklightTimeout { get; set; }

        bool KeepBacklightOnIfNotifierWindowIsVisible { get; set; }

        /// <summary>
        /// Mode for each COM port, keyed by port.
        /// </summary>
        IDictionary<ComPort, PortMode> ComPortModes { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the current operating system plays
        /// a sound as feedback when a key is pressed.  For example, a click is played
        /// when the Soft Input Panel (SIP) is being used.  Setting <see cref="KeyBeep"/>
        /// to <b>true</b> enables this feature.
        /// </summary>
        bool KeyBeep { get; set; }

        string TimeZoneDisplayName { get; set; }

        /// <summary>
        /// Locale ID of the region.
        /// </summary>
        int RegionLCID { get; set; }

        bool AdjustForDaylightSaving { get; set; }

        bool FtpServerEnabled { get; set; }

        bool FtpServerAllowAnonymous { get; set; }

        String FtpServerDefaultDir { get; set; }

        /// <summary>
        /// Account used for NTLM login.
        /// </summary>
        String NTLMUser { get; set; }

        String NTLMPassword { get; set; }

        #region VNC Server Settings

        bool VncServerEnabled { get; set; }

        /// <summary>
        /// TCP ports for the VNC server and its HTTP viewer.
        /// </summary>
        int VncTcpPort { get; set; }

        int VncHttpTcpPort { get; set; }

        String VncViewOnlyPassword { get; set; }

        String VncFullAccessPassword { get; set; }

        #endregion

        bool IsKeyPanel { get; set; }

        /// <summary>
        /// Screen shown by the alarm button.
        /// </summary>
        String AlarmButtonShowScreenTarget { get; set; }

        /// <summary>
        /// Rotation angle of the screen.
        /// </summary>
        int ScreenRotationAngle { get; set; }

        String BeShellMenuPassword { get; set; }
    }
}
