/*
 * Keeps a list of notifications, added either as objects or as plain strings, read by position
 * through Count and GetNotification or enumerated. ListChanged reports edits to the list. It also
 * places its display on screen and can return focus to its owner.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace Peldevio.ApplicationFramework.Interfaces
{
	public interface INotifierService
	{
		void AddString(string message);
		void Add(INotification notification);
		bool Contains(INotification notification);
		void Clear();
		INotification CreateNotification();
		void Remove(INotification notification);
		void SetFocusOnOwner();

		bool IsReady { get; }
		int Count { get; }
		INotification GetNotification(int index);
		void CenterOnScreen();
		void PlaceInUpperLeftCorner();
		bool IsCenteredOnScreen { get; }

		IEnumerable<INotification> Notifications { get; }

		event ListChangedEventHandler ListChanged;
	}
}
