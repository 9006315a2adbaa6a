/*
 * Parameters for a screen capture: window handle and title, maximized state, and the print action
 * with its target directory and path.
 */
using System;

namespace Peldevio.ApplicationFramework.Interfaces
{
	public interface IPrintData
	{
		string ScreenTitle { get; set; }
		PrintScreenAction PrintScreenAction { get; set; }
		FileDirectory ScreenShotFileDirectory { get; set; }
		string Path { get; set; }
		IntPtr WindowHandle { get; set; }
		bool MaximizedWindow { get; set; }

	}
}
