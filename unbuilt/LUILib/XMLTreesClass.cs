/*
 * Exposes a COM collection of XMLTree objects that managed code can walk with foreach. It does
 * this by implementing IEnumerable over the COM enumerator found at dispatch ID -4.
 */
namespace LUILib
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    
    
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    [Guid("790309D0-6B9E-4B30-984B-F1EC55281E33")]
    public class XMLTreesClass : IXMLTrees, XMLTrees, IEnumerable
    {
        
        #region IXMLTrees Members
        
        /// <summary>
        /// The custom marshaler converts the returned COM enumerator into a managed IEnumerator.
        /// Its assembly-qualified name must resolve at run time, or enumeration fails.
        /// </summary>
        [DispId(-4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, " +
            "CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50" +
            "a3a")]
        public virtual extern IEnumerator GetEnumerator();

        /// <summary>
        /// Marked restricted and hidden in the type library. The tree is passed as a COM interface
        /// pointer.
        /// </summary>
        [DispId(2)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Add([MarshalAs(UnmanagedType.Interface)] [In()] XMLTree pTree);
        #endregion
    }
}
