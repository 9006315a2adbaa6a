/*
 * Named text output target with a settable buffer size that notifies of property changes.
 */
using System.ComponentModel;

namespace Peldevio.ApplicationFramework.Interfaces
{
    public interface IOutputDevice: INotifyPropertyChanged
	{
		string Name { get; set; }
        int BufferSize { get; set; }

        void WriteText(string text);
	}
}
