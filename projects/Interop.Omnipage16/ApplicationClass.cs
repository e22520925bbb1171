/*
 * Declares the creatable COM class for the application object. Its one member, Login, is carried
 * out by the native object at dispatch ID 5.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Omnipage16
{
    [ComImport]
    [Guid("ABB88794-571A-42B0-807B-BFE5E61C38FC")]
    [TypeLibType((short)2)]
    [ClassInterface((short)0)]
    public class ApplicationClass : IApplication, Application
    {
        /// <summary>
        /// Sends Key as a BSTR and hands back the late-bound IDispatch object that the native side
        /// returns.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object Login([In][MarshalAs(UnmanagedType.BStr)] string Key);
    }
}
