/*
 * Declares exit codes and a tool manager that is an IServiceProvider, starts and stops, loads and
 * saves tools, and reports its tools path.
 */
using System;

namespace Peldevio.ApplicationFramework.Interfaces
{
    /// <summary>
    /// Explicit values keep each member's number fixed from 0 to 3 even if members are reordered.
    /// </summary>
    public enum ExitCode
    {
        ExitWindows = 0,
        CloseAll = 1,
        Reboot = 2,
        Terminate = 3,
    }

    public interface IToolManager : IServiceProvider
    {
        void Start();

        void Stop();

        void StopStoppable();

        string GetToolsPath();

        void LoadTools();

        void SaveTools();

        ExitCode ExitCode { get; set; }

        event EventHandler OnToolAdded;

        bool RunTime { get; }

        ITools Tools { get; }

        string FileName { get; set; }
    }
}
