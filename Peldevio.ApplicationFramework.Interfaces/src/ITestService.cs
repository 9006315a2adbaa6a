/*
 * Declares one method that writes a stack trace with a description.
 */
namespace Peldevio.ApplicationFramework.Interfaces
{
    public interface ITestService
    {
        void WriteStackTrace(string description);
    }
}
