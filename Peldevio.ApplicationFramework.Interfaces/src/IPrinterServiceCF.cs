/*
 * Sends a flow document to the printer asynchronously and returns an ITask the caller can track.
 */
using System.ComponentModel;

using Peldevio.ApplicationFramework.Interfaces.Printer;

namespace Peldevio.ApplicationFramework.Interfaces
{
    public interface IPrinterServiceCF
    {
        [EditorBrowsable(EditorBrowsableState.Always)]
        ITask SendToPrinterAsync(IFlowDocument message);
    }
}
