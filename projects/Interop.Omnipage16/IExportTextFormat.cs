/*
 * Dual, non-extensible COM interface for one export text format, exposing only Set as dispatch ID
 * 4.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Omnipage16
{
    [ComImport]
    [TypeLibType((short)4288)]
    [Guid("95AC3C81-64DB-44B8-92BB-50FD615C9A33")]
    public interface IExportTextFormat
    {
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int Set();
    }
}
