/*
 * Collects text through WriteToBuffer and has a Flush method.
 */
namespace Peldevio.ApplicationFramework.Interfaces
{
	public interface IOutputBuffer
	{
		void Flush();
        void WriteToBuffer(string text);
    }
}
