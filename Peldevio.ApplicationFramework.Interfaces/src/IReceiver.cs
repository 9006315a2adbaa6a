/*
 * Message receiver with a short display text and a full detail text.
 */
namespace Peldevio.ApplicationFramework.Interfaces
{
	public interface IReceiver
	{
		string DisplayText { get; }
		string FullDetails { get; }
	}
}
