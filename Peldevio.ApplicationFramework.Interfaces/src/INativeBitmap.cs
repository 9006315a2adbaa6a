/*
 * Describes a loaded native bitmap by its HBITMAP handle, size and symbol information, with a
 * reference count and an age counter that callers raise and reset.
 */
using System;
namespace Peldevio.ApplicationFramework.Interfaces
{
	public interface INativeBitmap
	{
		string FileName { get; }
		string SymbolName { get; }
		IntPtr GetHbitmap { get; }
		int Width { get; }
		int Height { get; }
		ISymbolInfoCF Information { get; }
		int Age { get; }
		bool Unreferenced { get; }
		int Size { get; }

		void IncreaseReferenceCount();
		bool DecreaseReferenceCount();
		void IncreaseAge();
		void ResetAge();
	}
}
