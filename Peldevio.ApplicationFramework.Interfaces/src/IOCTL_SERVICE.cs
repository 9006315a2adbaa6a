/*
 * Service control codes, backed by uint so a member casts directly to the uint control code
 * argument of DeviceIoControl.
 */
using System;

namespace Peldevio.ApplicationFramework.Interfaces
{
	[Flags]
    public enum IOCTL_SERVICE : uint
    {
		IOCTL_SERVICE_START = 0x1040004,
		IOCTL_SERVICE_STOP  = 0x1040008,
		IOCTL_SERVICE_STATUS = 0x1040020
    }
}
