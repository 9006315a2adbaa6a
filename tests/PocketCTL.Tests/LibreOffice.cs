using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Xml.Linq;

namespace PocketCTL.Tests
{
    /// <summary>
    /// Opens a saved workbook in LibreOffice, as a user's spreadsheet program would, and converts it.
    /// </summary>
    internal static class LibreOffice
    {
        /// <summary>
        /// The lines of each sheet as CSV, with the cells as shown (number formats applied).
        /// </summary>
        internal static Dictionary<string, string[]> SheetsAsCsv(string xls)
        {
            string Dir = Convert(xls, "csv:Text - txt - csv (StarCalc):44,34,76,1,,0,false,true,true,false,false,-1");
            Dictionary<string, string[]> Result = new Dictionary<string, string[]>();
            string Prefix = Path.GetFileNameWithoutExtension(xls) + "-";
            foreach (string f in Directory.GetFiles(Dir, "*.csv"))
            {
                Result.Add(Path.GetFileNameWithoutExtension(f).Substring(Prefix.Length), File.ReadAllLines(f));
            }
            return Result;
        }

        /// <summary>
        /// The workbook as a flat OpenDocument spreadsheet, with its sheets, styles and widths.
        /// </summary>
        internal static XDocument AsFods(string xls)
        {
            string Dir = Convert(xls, "fods");
            return XDocument.Load(Path.Combine(Dir, Path.GetFileNameWithoutExtension(xls) + ".fods"));
        }

        private static string Convert(string xls, string filter)
        {
            string Dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(Dir);
            ProcessStartInfo Info = new ProcessStartInfo("libreoffice",
                "-env:UserInstallation=file://" + Path.Combine(Ui.Home, "lo") + " --headless --convert-to \"" + filter + "\" --outdir \"" + Dir + "\" \"" + xls + "\"");
            Info.UseShellExecute = false;
            Info.RedirectStandardOutput = true;
            using (Process p = Process.Start(Info))
            {
                p.StandardOutput.ReadToEnd();
                p.WaitForExit();
            }
            return Dir;
        }
    }
}
