/*
 * Value that reacts to value changes through OnOutput, whose signature fits an event handler.
 */
using Peldevio.ApplicationFramework.Interfaces.Events;

namespace Peldevio.ApplicationFramework.Interfaces
{
	public interface IOutput : IValue
    {
		void OnOutput(object sender, ValueChangedEventArgs e);
    }
}
