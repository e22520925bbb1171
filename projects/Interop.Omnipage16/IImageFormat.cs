/*
 * Dual, non-extensible COM interface for one image format, exposing only Set as dispatch ID 5.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Omnipage16
{
    [ComImport]
    [TypeLibType((short)4288)]
    [Guid("3A37E6A9-591B-4C6F-8BD8-7FBFC8BCA494")]
    public interface IImageFormat
    {
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int Set();
    }
}
