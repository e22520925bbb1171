/*
 * COM class for a single export text format. Set is dispatched to member 4 of the native object,
 * which supplies its int result.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Omnipage16
{
    [ComImport]
    [ClassInterface((short)0)]
    [Guid("27FDE7FF-6FCD-4389-BE77-1412E499CB8C")]
    public class ExportTextFormatClass : IExportTextFormat, ExportTextFormat
    {
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int Set();
    }
}
