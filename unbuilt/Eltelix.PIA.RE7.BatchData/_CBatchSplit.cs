/*
 * Declares the COM interface through which a batch split exposes its fund, campaign and appeal as
 * late-bound objects.
 */
namespace Eltelix.PIA.RE7.BatchData
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("1CED85FF-4D14-11D4-80B5-00B0D0119B1C"), TypeLibType((short) 4304)]
    public interface _CBatchSplit
    {
        /// <summary>
        /// Each getter returns a raw IDispatch as object, so callers must cast it or bind late to
        /// use it.
        /// </summary>
        [DispId(0x6003002b), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object Fund();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003002c)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object Campaign();
        [DispId(0x6003002d), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object Appeal();
    }
}
