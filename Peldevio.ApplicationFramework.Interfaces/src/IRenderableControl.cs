/*
 * Control that exposes its background as a native bitmap for rendering.
 */
namespace Peldevio.ApplicationFramework.Interfaces
{
	public interface IRenderableControl
	{
		INativeBitmap RenderableBackground { get; }
	}
}
