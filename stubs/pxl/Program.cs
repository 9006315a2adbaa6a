// Stand-in for pxl.exe, Pocket Excel on the Pocket PC: a host program that is not rebuilt here.
// It starts, says so on the console and in pxl.log in its working folder, and ends.
using System;
using System.IO;

namespace Pxl
{
    internal static class Program
    {
        private static void Main(string[] args)
        {
            string Message = "Pocket Excel stand-in started" + (args.Length > 0 ? ": " + string.Join(" ", args) : "");
            Console.WriteLine(Message);
            File.AppendAllText("pxl.log", Message + Environment.NewLine);
        }
    }
}
