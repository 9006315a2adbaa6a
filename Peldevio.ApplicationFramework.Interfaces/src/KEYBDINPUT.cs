/*
 * Holds a virtual key, scan code, flags, time and extra-info pointer in the field order of the
 * Win32 KEYBDINPUT structure.
 */
using System.Runtime.InteropServices;

namespace Peldevio.ApplicationFramework.Interfaces
{
    [StructLayout(LayoutKind.Sequential)]
    public struct KEYBDINPUT
    {
        public ushort wVk;
        public ushort wScan;
        public uint dwFlags;
        public uint time;
        /// <summary>
        /// IntPtr makes this field pointer-sized on each platform.
        /// </summary>
        public System.IntPtr dwExtraInfo;
    }
}
