/*
 * Notification whose message, bitmap and size notify on change, and which paints itself into a
 * rectangle with the caller's font and brush.
 */
using System.ComponentModel;
using System.Drawing;

namespace Peldevio.ApplicationFramework.Interfaces
{
	public interface INotification : INotifyPropertyChanged
	{
        void OnPaint(Graphics graphics, RectangleF rectangle, Font font, Brush brush);

		Size Size { get; set; }
		Bitmap Bitmap { get; set; }
		string Message { get; set; }
		bool AutomaticResizing { get; set;  }
	}
}
