/*
 * Loads symbol bitmaps, hands them out by symbol name, takes them back through CloseSymbol and
 * draws them onto a Graphics target. The draw overloads fill a rectangle either with the whole
 * image or with a source rectangle of it. Each form comes plain, transparent, or transparent with
 * an explicit colour.
 */
using System.Drawing;

namespace Peldevio.ApplicationFramework.Interfaces
{
	public interface IRenderableControlService
	{
		void Load();

		INativeBitmap GetSymbol(string symbolName);
		void CloseSymbol(INativeBitmap symbol);

		void DrawImage(Graphics graphics, INativeBitmap bitmap, Rectangle rectangle);
		void DrawImageTransparent(Graphics graphics, INativeBitmap bitmap, Rectangle rectangle);
		void DrawImageTransparent(Graphics graphics, INativeBitmap bitmap, Rectangle rectangle, Color transparentColor);

		void DrawImage	(Graphics graphics,	INativeBitmap bitmap,	Rectangle destinationRectangle, Rectangle sourceRectangle);
		void DrawImageTransparent(Graphics graphics, INativeBitmap bitmap, Rectangle destinationRectangle, Rectangle sourceRectangle);
		void DrawImageTransparent(Graphics graphics, INativeBitmap bitmap, Rectangle destinationRectangle, Rectangle sourceRectangle, Color transparentColor);
	}
}
