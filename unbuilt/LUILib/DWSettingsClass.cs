/*
 * Wraps a creatable COM dataset object so managed code can hold it and call its members, each of
 * which the runtime forwards to the native object instead of running managed code. Callers reach
 * the members through the implemented interfaces, because ClassInterfaceType.None gives the class
 * no interface of its own. Strings cross as BSTRs, interface arguments as COM interface pointers,
 * and enumeration is adapted from IEnumVARIANT to IEnumerator.
 */
namespace LUILib {
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// FCanCreate together with ComImport and the Guid lets `new DWSettingsClass()` create the
    /// native object through COM activation, with the Guid used as its class ID.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("FCE576B5-0943-43AB-A3F7-C20655F9F63E")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    public class DWSettingsClass : IDWSettings, DWSettings, IDASDataset, IEnumerable {
        
        /// <summary>
        /// DispId -4 is the standard DISPID_NEWENUM, which lets foreach and late-bound callers find
        /// the enumerator, and the custom marshaler turns the returned IEnumVARIANT into an
        /// IEnumerator.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalCookie="", MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVarian" +
            "tMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b0" +
            "3f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();

        /// <summary>
        /// This explicit implementation serves callers that hold the object as IDASDataset, while
        /// the public GetEnumerator above serves all other references, and both use the same
        /// marshaler.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalCookie="", MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVarian" +
            "tMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b0" +
            "3f5f7f11d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern IEnumerator IDASDataset.GetEnumerator();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void LoadXMLTree([In()] [MarshalAs(UnmanagedType.Interface)] XMLTree XMLTree);

        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IDASRecord Find([In()] int ID);

        /// <summary>
        /// FRestricted and FHidden keep this member out of type library browsers and away from
        /// scripting clients, and pDWObject is marked Optional.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void NewLevel([In()] [MarshalAs(UnmanagedType.Interface)] XMLTree pLevelTree, [Optional()] [In()] [MarshalAs(UnmanagedType.Interface)] IDWDataObject pDWObject);

        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IDASRecord New();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Remove([In()] int lItem);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Load([In()] [MarshalAs(UnmanagedType.BStr)] string XML);

        /// <summary>
        /// Flags and Item may be left out and then default to SaveDefault and 0, while PostFormData
        /// is a VARIANT passed by reference, so the native side can both read it and hand a value
        /// back through it.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern string Save([In()] [Optional()] [DefaultParameterValue(SaveFlags.SaveDefault)] SaveFlags Flags, [In()] [Optional()] [DefaultParameterValue(0)] int Item, [In()] [Out()] [Optional()] [MarshalAs(UnmanagedType.Struct)] ref object PostFormData);

        /// <summary>
        /// Flags and ppPostFormData are in/out, so the caller's variables may hold different values
        /// on return, and nIndent is only a 16-bit value.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern string SaveXmlLevel([In()] [Out()] ref SaveFlags Flags, [In()] [MarshalAs(UnmanagedType.BStr)] string sNewLine, [In()] short nIndent, [In()] [Out()] [MarshalAs(UnmanagedType.Interface)] ref PostFormData ppPostFormData, [In()] int Item);

        /// <summary>
        /// Every parameter is optional: leaving them all out passes an empty Command and PreQuery,
        /// SaveDefault flags, Item 0 and Sync -1, the same Sync default that Refresh uses.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Update([In()] [Optional()] [DefaultParameterValue("")] [MarshalAs(UnmanagedType.BStr)] string Command, [In()] [Optional()] [DefaultParameterValue(SaveFlags.SaveDefault)] SaveFlags Flags, [In()] [Optional()] [DefaultParameterValue(0)] int Item, [In()] [Optional()] [DefaultParameterValue(-1)] int Sync, [In()] [Optional()] [DefaultParameterValue("")] [MarshalAs(UnmanagedType.BStr)] string PreQuery);

        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PostUpdateCheck([In()] [MarshalAs(UnmanagedType.Interface)] XMLTree pXML, [In()] int Item);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Refresh([In()] [Optional()] [DefaultParameterValue(-1)] int Sync);

        /// <summary>
        /// pRec is passed by reference in both directions, so the reference the caller holds may be
        /// replaced by the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Add([In()] [Out()] [MarshalAs(UnmanagedType.Interface)] ref IDASRecord pRec);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Reset();

        /// <summary>
        /// This member is hidden from scripting clients like the other restricted members, and its
        /// two unsigned 32-bit counts match those RemoveChildRef takes.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AddChildRef([In()] uint nChildren, [In()] uint nRefs);

        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RemoveChildRef([In()] uint nChildren, [In()] uint nRefs);

        /// <summary>
        /// bDoTopLevel is an unsigned integer rather than a bool, so any nonzero value reaches the
        /// native object exactly as given.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Cleanup([In()] uint bDoTopLevel);

        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ReleaseNoDelete();

        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetRef();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDASDataset Copy();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Attach([In()] [MarshalAs(UnmanagedType.Interface)] IDASRecord pVal);

        /// <summary>
        /// lastRecord is an in/out int, so its value on return can differ from the one the caller
        /// passed in.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PostUpdateRecord([In()] [MarshalAs(UnmanagedType.Interface)] XMLTree pXML, [In()] [Out()] ref int lastRecord);
    }
}
