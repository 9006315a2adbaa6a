/*
 * Distributor that prints with a font size and body text, and has settings for buffering alarms
 * with a waiting time and a maximum count.
 */
namespace Peldevio.ApplicationFramework.Interfaces
{
    public interface IPrinterDistributor : IDistributor
    {
        int FontSize { get; set; }
        string Body { get; set; }
        bool IsBufferRequired { get; set; }
        int BufferWaitingTime { get; set; }
        int BufferMaxAlarms { get; set; }
    }
}
