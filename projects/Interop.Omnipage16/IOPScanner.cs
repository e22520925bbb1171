/*
 * Dual, non-extensible COM interface with two yes/no queries at dispatch IDs 1 and 2. Each returns
 * a bool converted from the native result.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Omnipage16
{
    [ComImport]
    [TypeLibType((short)4288)]
    [Guid("D045D78B-C358-4F73-AB98-FFDFB6988663")]
    public interface IOPScanner
    {
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool IsScannerAvailable();

        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool IsTWAINBasicMode();
    }
}
