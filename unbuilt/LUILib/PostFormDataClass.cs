/*
 * Declares a COM-creatable class with no managed bodies: each member is marked InternalCall and
 * runtime-implemented, so calls go to the COM object by the dispatch IDs shown. The class keeps no
 * managed state. Any state shared by Reset, AddPart and the two getters lives in the COM object.
 */
namespace LUILib
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    
    
    [Guid("425FE1C6-D293-4257-84BD-4EE1894704DD")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    public class PostFormDataClass : IPostFormData, PostFormData
    {
        
        #region IPostFormData Members
        
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Reset();

        /// <summary>
        /// The last four parameters are optional: the strings default to the empty string and bMain
        /// to false. Every string crosses as a BSTR.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void AddPart([MarshalAs(UnmanagedType.BStr)] [In()] string Name, [MarshalAs(UnmanagedType.BStr)] [In()] string Data, [Optional()] [DefaultParameterValue("")] [MarshalAs(UnmanagedType.BStr)] [In()] string FileName, [Optional()] [DefaultParameterValue("")] [MarshalAs(UnmanagedType.BStr)] [In()] string ContentType, [Optional()] [DefaultParameterValue("")] [MarshalAs(UnmanagedType.BStr)] [In()] string EncodingType, [Optional()] [DefaultParameterValue(false)] [In()] bool bMain);
        
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetPostHeaders([MarshalAs(UnmanagedType.BStr)] out string Headers);

        /// <summary>
        /// Data comes back as a VARIANT (UnmanagedType.Struct), so managed callers receive an
        /// object and must check its runtime type.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetPostData([MarshalAs(UnmanagedType.Struct)] out object Data);
        #endregion
    }
}
