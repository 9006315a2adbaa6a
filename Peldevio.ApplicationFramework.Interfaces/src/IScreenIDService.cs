using System;

namespace Peldevio.ApplicationFramework.Interfaces
{
    /// <summary>
    /// Defines the interface for a service used by screen ID's and tags performing actions.
    /// </summary>
    public interface IScreenIDService
    {
        /// <summary>
        /// Opens the screen whose ScreenID equals screenId.
        /// </summary>
        void OpenScreenByID(Int16 screenId);

        /// <summary>
        /// Turns a nullable screen ID into the value written to a tag, so a screen with no ID still
        /// gives a tag value.
        /// </summary>
        Int16 ParseScreenIDValueToTagValue(Int16? value);
    }
}
