/*
 * Printer setup covering connection type, printer model, credentials, paper, orientation and
 * colour, page size, code page and line endings. It also holds serial port settings for printing
 * over a COM port, and a method shows the configuration UI.
 */
using System.IO.Ports;

namespace Peldevio.ApplicationFramework.Interfaces
{
    public interface IPrinterDevice
    {
        ConnectionType PrinterConnection { get; set; }
        PrinterType Printer { get; set; }
        string PrinterPath { get; set; }
        string UserName { get; set; }
        string Password { get; set; }
        bool SupportsPCL5c { get; set; }
        PaperSizeType PaperSize { get; set; }
        OrientationType Orientation { get; set; }
        ColorType ColorType { get; set; }
        HandshakeType Handshake { get; set; }
        NewLineCharType NewLineChar { get; set; }
        int PageLength { get; set; }
        int PageWidth { get; set; }
        int CodePage { get; set; }

        //Tweaks for serial port printing
        string COMPort { get; set; }
        int BaudRate { get; set; }
        int DataBit { get; set; }
        /// <summary>
        /// Parity and StopBits are the System.IO.Ports enums, so these values map directly onto a
        /// SerialPort.
        /// </summary>
        Parity ParityType { get; set; }
        StopBits StopBit { get; set; }
        int RetrySending { get; set; }
        int TimeInterval { get; set; }

        void ShowPrinterConfiguration();
    }
}
