/*
 * Controls the red, green and blue intensity and blink frequency of power LEDs, with one change
 * event per property. Every member is marked EditorBrowsableState.Always, keeping it listed in
 * editor member lists.
 */
using System;
using System.ComponentModel;

namespace Peldevio.ApplicationFramework.Interfaces
{
	public interface IPowerLeds
	{
		[EditorBrowsable(EditorBrowsableState.Always)]
		int BlueIntensity { get; set; }

		[EditorBrowsable(EditorBrowsableState.Always)]
		int RedIntensity { get; set; }

		[EditorBrowsable(EditorBrowsableState.Always)]
		int GreenIntensity { get; set; }

		[EditorBrowsable(EditorBrowsableState.Always)]
		int BlinkFrequency { get; set; }

		/// <summary>
		/// Each property has its own plain EventHandler event rather than a shared PropertyChanged.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Always)]
		event EventHandler BlueIntensityChanged;

		[EditorBrowsable(EditorBrowsableState.Always)]
		event EventHandler RedIntensityChanged;

		[EditorBrowsable(EditorBrowsableState.Always)]
		event EventHandler GreenIntensityChanged;

		[EditorBrowsable(EditorBrowsableState.Always)]
		event EventHandler BlinkFrequencyChanged;
	}
}
