/*
 * Flags for local memory allocation, where LPTR combines fixed and zero-initialised allocation.
 */
using System;

namespace Peldevio.ApplicationFramework.Interfaces
{
    [Flags]
    public enum LOCALMEMORYFLAGS : int
    {
        LMEM_FIXED = 0x0000,
        LMEM_MOVEABLE = 0x0002,
        LMEM_ZEROINIT = 0x0040,
        LPTR = LMEM_FIXED | LMEM_ZEROINIT
    }
}
