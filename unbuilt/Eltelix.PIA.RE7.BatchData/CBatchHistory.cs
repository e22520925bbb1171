#pragma warning disable 1591

namespace Eltelix.PIA.RE7.BatchData
{
    /// <summary>
    /// ComImport together with Guid makes new CBatchHistoryClass() create the COM object from that
    /// class id instead of running a managed constructor. ClassInterfaceType.None stops the runtime
    /// from adding a class interface, so only the listed interfaces are exposed.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("1CED863B-4D14-11D4-80B5-00B0D0119B1C")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class CBatchHistoryClass : global::Eltelix.PIA.RE7.BatchData._CBatchHistory, global::Eltelix.PIA.RE7.BatchData.CBatchHistory, global::Eltelix.PIA.RE7.BBInterfaces.ICollectable2, global::Eltelix.PIA.RE7.BBInterfaces.IBBDataObjectCursor, global::Eltelix.PIA.RE7.BBInterfaces.IBBUICollection, global::System.Collections.IEnumerable
    {
        
        // The class CBatchHistoryClass implements the COM interface CBatchHistory, whose member methods are defined below.
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809351)]
        public virtual extern int Count();
        
        /// <summary>
        /// DispId 0 makes Item the default member for late-bound clients. vIndex goes over as a
        /// VARIANT, so an int arrives as VT_I4 and a string as VT_BSTR. The result is typed as
        /// CBatchHeader rather than IBBDataObject.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(0)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern global::Eltelix.PIA.RE7.BatchData.CBatchHeader Item([global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object vIndex);
        
        /// <summary>
        /// DispId -4 is the standard new-enumerator id, and TypeLibFunc 64 is the hidden flag. The
        /// custom marshaler wraps the returned COM IEnumVARIANT as an IEnumerator, which is how
        /// foreach over this class through IEnumerable reaches the COM enumerator.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        [global::System.Runtime.InteropServices.DispIdAttribute(-4)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, Cust" +
            "omMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern global::System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// It takes only the lForEachID shared with NextElement and SkipElements. The class has no
        /// fields, so any record of which ids are in use is kept by the COM object.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ForEachCloseDown([global::System.Runtime.InteropServices.InAttribute()] int lForEachID);
        
        /// <summary>
        /// v and bFetched are both In/Out refs, so results come back through the arguments rather
        /// than a return value. v travels as a VARIANT, and callers read bFetched after the call.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void NextElement([global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.OutAttribute(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] ref object v, [global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.OutAttribute()] ref bool bFetched, [global::System.Runtime.InteropServices.InAttribute()] int lForEachID);
        
        /// <summary>
        /// l is a plain int passed with the lForEachID; nothing on the managed side checks it for
        /// zero or negative values before the call.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SkipElements([global::System.Runtime.InteropServices.InAttribute()] int l, [global::System.Runtime.InteropServices.InAttribute()] int lForEachID);
        
        /// <summary>
        /// This is a parameterless bool getter. A failing HRESULT from the COM side surfaces as an
        /// exception here, not as a false result.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        public virtual extern bool get_EOF();
        
        /// <summary>
        /// It has no arguments and no result, so a failure can only come back as an exception.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void OpenCursor();
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void CloseCursor();
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void MoveNext();
        
        /// <summary>
        /// It returns the current item as IBBDataObject, whereas Item returns CBatchHeader.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern global::Eltelix.PIA.RE7.BBInterfaces.IBBDataObject get_CurrentItem();
        
        /// <summary>
        /// get_Count and the Count method declared above both take no arguments and return int.
        /// Both go straight to the COM object, so no value is cached between calls.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        public virtual extern int get_Count();
        
        /// <summary>
        /// Like Item, it takes its Index as a VARIANT, but it returns IBBDataObject and carries no
        /// DispId attribute of its own.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern global::Eltelix.PIA.RE7.BBInterfaces.IBBDataObject get_Item([global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Index);
        
        /// <summary>
        /// This explicit implementation is reached only through an IBBUICollection reference. It
        /// uses the same hidden flag and enumerator marshaler as the public GetEnumerator, while
        /// foreach on the class type binds to the public one.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, Cust" +
            "omMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        extern global::System.Collections.IEnumerator global::Eltelix.PIA.RE7.BBInterfaces.IBBUICollection.GetEnumerator();
        
        /// <summary>
        /// This explicit property has only a getter, so MetaField cannot be assigned through this
        /// wrapper.
        /// </summary>
        extern global::Eltelix.PIA.RE7.BBInterfaces.IBBMetaField global::Eltelix.PIA.RE7.BBInterfaces.IBBUICollection.MetaField
        {
            // The accessor itself carries InternalCall and returns the metadata as a COM interface
            // pointer.
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
    }
}
