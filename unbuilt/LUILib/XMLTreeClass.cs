/*
 * Declares a COM-creatable tree class whose methods the COM object implements, so the managed
 * class holds no state and forwards every call by dispatch ID. Load takes XML text and Save
 * returns a string. AttributeCount and Attribute let a caller count attributes and read each one
 * by index. How these calls relate is decided inside the COM object.
 */
namespace LUILib
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    
    
    [Guid("A465170B-4C78-49C6-8C6D-63E4FB593AE4")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    public class XMLTreeClass : IXMLTree, XMLTree
    {
        
        #region IXMLTree Members
        
        /// <summary>
        /// When RootLevel is omitted, COM callers get the default "*".
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Load([MarshalAs(UnmanagedType.BStr)] [In()] string XMLData, [Optional()] [DefaultParameterValue("*")] [MarshalAs(UnmanagedType.BStr)] [In()] string RootLevel);

        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string Save();

        /// <summary>
        /// Gives one attribute's name as a BSTR and its value as a VARIANT, so pVal arrives as an
        /// object whose type the caller must check.
        /// </summary>
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Attribute([In()] int n, [MarshalAs(UnmanagedType.BStr)] out string pName, [MarshalAs(UnmanagedType.Struct)] out object pVal);
        
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int AttributeCount();
        #endregion
    }
}
