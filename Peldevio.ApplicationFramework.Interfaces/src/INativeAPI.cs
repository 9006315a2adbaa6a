/*
 * Wraps native Windows calls behind one interface, so callers reach the operating system through
 * an injectable object instead of direct P/Invoke. Most members mirror the signature of the Win32
 * function of the same name, with IntPtr for handles and framework structs and enums for flags.
 * The rest add zip-backed bitmap loading and drawing, on-screen keyboard control and JIT heap
 * clearing. A handle from a create, open, load or get member is expected to be released through
 * its matching close, free, delete or release member.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Security.Cryptography.X509Certificates;

namespace Peldevio.ApplicationFramework.Interfaces
{
	public interface INativeAPI
	{
		/// <summary>
		/// The hModule returned here is the handle GetProcAddress resolves exports from and
		/// FreeLibrary releases; as in Win32, IntPtr.Zero signals a failed load.
		/// </summary>
		IntPtr LoadLibrary(string fileName);
		bool FreeLibrary(IntPtr hModule);
		IntPtr GetProcAddress(IntPtr hModule, string procName);
		IntPtr GetDesktopWindow();
		IntPtr CallWindowProc(IntPtr hProcAddress, IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);
		IntPtr FindWindow(string className, string windowName);
		bool IsWindowVisible(IntPtr hWnd);
		bool PostMessage(IntPtr hWnd, uint msg, IntPtr wParam, IntPtr lParam);
		bool SendMessage(IntPtr hWnd, uint msg, IntPtr wParam, IntPtr lParam);
		/// <summary>
		/// This overload passes COPYDATASTRUCT by ref, so the struct is marshalled for a
		/// cross-process data copy rather than passed as a plain lParam value.
		/// </summary>
		bool SendMessage(IntPtr hWnd, uint msg, IntPtr wParam, ref COPYDATASTRUCT lParam);
		void keybd_event(byte bVk, byte bScan, uint dwFlags, Int32 dwExtraInfo);
		int GetWindowThreadProcessId(IntPtr hwnd);
		bool CeSetThreadQuantum(IntPtr hThread, long time);
		IntPtr GetCurrentThread();
		/// <summary>
		/// Region handles are GDI objects. After CombineRgn writes into hrgnDest, any region not
		/// handed to SetWindowRgn must be freed with DeleteObject, because in Win32 a region that
		/// SetWindowRgn accepts becomes owned by the system.
		/// </summary>
		IntPtr CreateRectRgn(int nLeftRect, int nTopRect, int nRightRect, int nBottomRect);
		bool DeleteObject(IntPtr hObject);
		int CombineRgn(IntPtr hrgnDest, IntPtr hrgnSrc1, IntPtr hrgnSrc2, CombineRgnStyles fnCombineMode);
		ushort SetWindowRgn(IntPtr hWnd, IntPtr hRgn, bool bRedraw);
		bool FillRgn(IntPtr hDC, IntPtr hRgn, IntPtr hbrush);
		IntPtr CreateSolidBrush(int crColor);
		int SetWindowPos(IntPtr hwnd, int hwndInsertAfter, int x, int y, int cx, int cy, SetWindowPosFlags flags);
		uint SetWindowLong(IntPtr hwnd, GWL_STYLE windowLongParam, uint nValue);
		uint GetWindowLong(IntPtr hwnd, GWL_STYLE windowLongParam);
		bool DrawFrameControl(IntPtr hDC, ref RECT rect, DFC_TYPES type, DFCS_STATES state);
		/// <summary>
		/// CreateEvent, EventModify and WaitForSingleObject act on the same event handle, which
		/// CloseHandle releases; Wait is a timeout in milliseconds.
		/// </summary>
		IntPtr CreateEvent(IntPtr lpEventAttributes, bool bManualReset, bool bInitialState, string lpName);
		int CreateMutex(IntPtr lpMutexAttributes, bool bInitiaOwner, string lpName);	
		int WaitForSingleObject(IntPtr Handle, int Wait);
		bool CloseHandle(IntPtr hObject);
		bool EventModify(IntPtr hEvent, EVENTMODIFY dEvent);
		int RegFlushKey(HKEY hKey);
		/// <summary>
		/// Follows the Win32 two-call sizing pattern. When the buffer is too small, the call fails
		/// and writes the needed byte count into pOutBufLen, which can then size a LocalAlloc
		/// buffer that LocalFree later releases.
		/// </summary>
		int GetAdaptersInfo(IntPtr pAdapterInfo, ref int pOutBufLen);
		IntPtr CreateFile(string lpFileName, int dwDesiredAccess, int dwShareMode, IntPtr lpSecurityAttributes, int dwCreationDisposition, uint dwFlagsAndAttributes, IntPtr hTemplateFile);
		bool DeviceIoControl(IntPtr hDevice, uint dwIoControlCode, IntPtr lpInBuffer, int nInBufferSize, ref long lpOutBuffer, int nOutBufferSize, ref int lpBytesReturned, IntPtr lpOverlapped);
		IntPtr LocalAlloc(LOCALMEMORYFLAGS uFlags, uint Bytes);
		IntPtr LocalFree(IntPtr hMem);
		/// <summary>
		/// GetSystemTime and SetSystemTime work in UTC, while SetLocalTime applies the current time
		/// zone. The same SYSTEMTIME passed to each setter therefore gives different clocks unless
		/// the zone offset is zero.
		/// </summary>
		void GetSystemTime(out SYSTEMTIME lpSystemTime);
		bool SetSystemTime(ref SYSTEMTIME lpSystemTime);
		bool SetLocalTime([In] ref SYSTEMTIME lpLocalTime);
		IntPtr SetParent(IntPtr hChild, IntPtr hParent);
		int GetTimeZoneInformation(out TIME_ZONE_INFORMATION lpTimeZoneInformation);
		bool SetTimeZoneInformation(ref TIME_ZONE_INFORMATION lpTimeZoneInformation);
		bool SetDynamicTimezoneInformation(ref DYNAMIC_TIME_ZONE_INFORMATION lpDynamicTimeZoneInformation);
		int EnumSystemLocales(SystemLocalesEnumDelegate l, SystemLocalesFlags lf);
		bool SetLocaleInfo(uint Locale, uint LCType, string lpLCData);
		ulong GetUserDefaultLCID();
		bool SetUserDefaultLCID(ulong Locale);
		IntPtr GetForegroundWindow();
		IntPtr GetActiveWindow();
		bool SetForegroundWindow(IntPtr hWnd);
		bool NTLMSetUserInfo(string pszUser, string pszPassword);
		/// <summary>
		/// pcchUser carries the capacity of the pszUser byte buffer in and the length written out.
		/// </summary>
		bool NTLMEnumUser(int index, byte[] pszUser, ref int pcchUser);
		bool NTLMDeleteUser(string pszUser);
		void GlobalMemoryStatusEx(ref MEMORYSTATUSEX lpBuffer);
		bool GetStoreInformation(ref STORE_INFORMATION lpsi);
		bool GetDiskFreeSpaceEx(string lpDirectoryName, ref FREEDISKSPACE freeDiskSpace);
		/// <summary>
		/// Called once with a null list to read the count into puiNumDevices, then again with a
		/// buffer of that many entries of cbSize bytes.
		/// </summary>
		UInt32 GetRawInputDeviceList(IntPtr pRawInputDeviceList, ref UInt32 puiNumDevices, UInt32 cbSize);
		UInt32 GetRawInputDeviceInfo(IntPtr hDevice, UInt32 uiCommand, IntPtr pData, ref UInt32 pcbSize);
		int ShowWindowsOnScreenKeyboard(ShowOnScreenKeyboardFlags dwFlag);
		void SetPositionOnWindowsOnScreenKeyboard(RECT inputControl);
		bool SetImeOpenStatus(bool fOpen);
		bool IsWindowsOnScreenKeyboardVisible();
		Int32 ActivateKeyboardLayout(Int32 hkl, UInt32 flags);
		bool ImmGetConversionStatus(IntPtr himc, ref Int32 conversion, ref Int32 sentence);
		bool ImmSetConversionStatus(IntPtr himc, Int32 conversion, Int32 sentence);
		IntPtr ImmGetContext(IntPtr hWnd);
		bool ImmReleaseContext(IntPtr hWnd, IntPtr hIMC);
		UInt32 SendMouseInput(INPUT_FLAGS flags, int x, int y);
		IntPtr CreateFileMapping(IntPtr hFile, IntPtr lpFileMappingAttributes, FileMapProtection flProtect, uint dwMaximumSizeHigh, uint dwMaximumSizeLow, string lpName);
		IntPtr MapViewOfFile(IntPtr hFileMappingObject, FileMapAccess dwDesiredAccess, uint dwFileOffsetHigh, uint dwFileOffsetLow, uint dwNumberOfBytesToMap);
		void ClearJitHeap();
		void ClearJitHeapSynchronized();
		/// <summary>
		/// The archive handle is what UnzipBitmap and UnzipFile read from and CloseZipFile ends.
		/// Each bitmap or file pointer they return is released separately, with CloseBitmap or
		/// CloseFile.
		/// </summary>
		IntPtr OpenZipFile(String zipFileName);
		void CloseZipFile(IntPtr zipFile);
		IntPtr UnzipBitmap(IntPtr zipFile, String bitmapFileName, ref int width, ref int height);
		void CloseBitmap(IntPtr bitmap);

		/// <summary>
		/// Each drawing family comes in three overloads: a destination rectangle alone, destination
		/// plus source rectangle, and both plus a clip rectangle. The Ex variants add an explicit
		/// transparentColor.
		/// </summary>
		void DrawImage(IntPtr bitmap, IntPtr hDC, int x, int y, int width, int height);
		void DrawImageTransparent(IntPtr bitmap, IntPtr hDC, int x, int y, int width, int height);
		void DrawImageTransparentEx(IntPtr bitmap, IntPtr hDC, int x, int y, int width, int height, Color transparentColor);
		void DrawImage(IntPtr bitmap, IntPtr hDC, int xDest, int yDest, int widthDest, int heightDest, int xSrc, int ySrc, int widthSrc, int heightSrc);
		void DrawImageTransparent(IntPtr bitmap, IntPtr hDC, int xDest, int yDest, int widthDest, int heightDest, int xSrc, int ySrc, int widthSrc, int heightSrc);
		void DrawImageTransparentEx(IntPtr bitmap, IntPtr hDC, int xDest, int yDest, int widthDest, int heightDest, int xSrc, int ySrc, int widthSrc, int heightSrc, Color transparentColor);
		void DrawImage(IntPtr bitmap, IntPtr hDC, int xDest, int yDest, int widthDest, int heightDest, int xSrc, int ySrc, int widthSrc, int heightSrc, int xClip, int yClip, int widthClip, int heightClip);
		void DrawImageTransparent(IntPtr bitmap, IntPtr hDC, int xDest, int yDest, int widthDest, int heightDest, int xSrc, int ySrc, int widthSrc, int heightSrc, int xClip, int yClip, int widthClip, int heightClip);
		void DrawImageTransparentEx(IntPtr bitmap, IntPtr hDC, int xDest, int yDest, int widthDest, int heightDest, int xSrc, int ySrc, int widthSrc, int heightSrc, int xClip, int yClip, int widthClip, int heightClip, Color transparentColor);
		IntPtr UnzipFile(IntPtr zipFile, String fileName, ref int filelength);
		void CloseFile(IntPtr file);
		/// <summary>
		/// A DC from GetDC goes back through ReleaseDC with the same hWnd. A DC from
		/// CreateCompatibleDC is instead freed with DeleteDC, after any object swapped in by
		/// SelectObject has been restored.
		/// </summary>
		IntPtr GetDC(IntPtr hWnd);
		IntPtr ReleaseDC(IntPtr hWnd, IntPtr hDC);
		int SetSystemPowerState(string psState, POWER_STATE stateFlags, POWER_STATE_OPTIONS options);
		/// <summary>
		/// The ptr this fills must be passed unchanged to Wow64RevertWow64FsRedirection to restore
		/// file system redirection.
		/// </summary>
		bool Wow64DisableWow64FsRedirection(ref IntPtr ptr);
		bool Wow64RevertWow64FsRedirection(IntPtr ptr);
		IntPtr ShellExecute(IntPtr hwnd, string lpOperation, string lpFile, string lpParameters, string lpDirectory, ShowCommands nShowCmd);
		bool ReleaseCapture();
		int DrawText(IntPtr handle, string Text, int textLength, ref SimpleRect rect, DrawTextFlags uFormat);
		IntPtr SelectObject(IntPtr surfaceHandle, IntPtr objectHandle);
		IntPtr CreateCompatibleDC(IntPtr handle);
		IntPtr DeleteDC(IntPtr handle);
		void RegisterDll(bool register, string filePath);
		void SetRenderingMode();
	}
}
