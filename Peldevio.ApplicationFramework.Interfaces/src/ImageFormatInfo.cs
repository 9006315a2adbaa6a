/*
 * Lays out image format data for native interop: a GUID split into four unsigned parts, pixel
 * format, size, tile size, resolution and flags.
 */
using System;
using System.Runtime.InteropServices;

namespace Peldevio.ApplicationFramework.Interfaces
{
    /// <summary>
    /// Sequential layout keeps the fields in declared order in memory, so reordering them would
    /// change the native layout.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct ImageFormatInfo
    {
        public UInt32 GuidPart1;
        public UInt32 GuidPart2;
        public UInt32 GuidPart3;
        public UInt32 GuidPart4;
        public PixelFormatID pixelFormat;
        public UInt32 Width;
        public UInt32 Height;
        public UInt32 TileWidth;
        public UInt32 TileHeight;
        public Double Xdpi;
        public Double Ydpi;
        public UInt32 Flags;
    }
}
