/*
 * Dual, dispatchable, non-extensible COM interface (TypeLibType 4288) that ApplicationClass
 * implements. It exposes only Login, as dispatch ID 5.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Omnipage16
{
    [ComImport]
    [Guid("3FE73DD6-D3CB-4224-8D70-2E8F0D0F7BBA")]
    [TypeLibType((short)4288)]
    public interface IApplication
    {
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object Login([In][MarshalAs(UnmanagedType.BStr)] string Key);
    }
}
