using System;
using Peldevio.ApplicationFramework.Interfaces.Events;

namespace Peldevio.ApplicationFramework.Interfaces
{
    /// <summary>
    /// This service sends notifications on tag system changes.
    /// </summary>
    /// <remarks>
    /// By subscribing to this service one can get notifications when a tag is added, changes properties or a tag is removed.
    /// </remarks>
    public interface ITagChangedNotificationServiceCF
    {
        /// <summary>
        /// Raised when a tag has changed in some way.
        /// </summary>
        /// <seealso cref="TagPropertyChangedEventArgs"/>
        event EventHandler<TagPropertyChangedEventArgs> TagPropertyChanged;

        /// <summary>
        /// Raised when a tag has been added.
        /// </summary>
        event EventHandler<TagChangedEventArgs> TagAdded;

        /// <summary>
        /// Raised when a tag is about to be deleted.
        /// </summary>
        event EventHandler<TagChangedEventArgs> TagDeleting;

        /// <summary>
        /// Raised when a tag has been deleted.
        /// </summary>
        event EventHandler<TagChangedEventArgs> TagDeleted;
    }
}
