/*
 * Dual, non-extensible COM interface for one language entry, exposing only SetUILanguage as
 * dispatch ID 6.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Omnipage16
{
    [ComImport]
    [TypeLibType((short)4288)]
    [Guid("3F30BD8A-D25B-439F-A540-3B7B1BCC637A")]
    public interface IOPLanguage
    {
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SetUILanguage();
    }
}
