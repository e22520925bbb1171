/*
 * Wraps a creatable COM user object that can also be used as a record, and the runtime forwards
 * every member to the native object. Field values can be read as a VARIANT through get_FieldValue
 * or through typed getters for int, string, bool and DateTime, and set_FieldValue writes them.
 * MyGroups hands back two arrays converted from SAFEARRAYs.
 */
namespace LUILib {
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("FD8D4346-0EB9-47C2-9F3A-725D8336BB31")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    public class DWUserClass : IDWUser, DWUser, IDASRecord {
        
        /// <summary>
        /// Both arrays are out parameters, so the caller's variables are replaced, and the
        /// marshaler converts a SAFEARRAY of BSTR into string[] and one of VT_I4 into int[].
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void MyGroups([MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)] out string[] UserNames, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] out int[] UserIDs);

        /// <summary>
        /// The custom marshaler adapts the native IEnumVARIANT to IEnumerator so that foreach can
        /// walk the object.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalCookie="", MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVarian" +
            "tMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b0" +
            "3f5f7f11d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IEnumerator GetEnumerator();

        /// <summary>
        /// SpecialName with a set_ prefix marks this as the setter of an indexed Field property,
        /// and Index crosses as a VARIANT, so its type is not fixed on the managed side.
        /// </summary>
        [SpecialName()]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_Field([In()] [MarshalAs(UnmanagedType.Struct)] object Index, [In()] [MarshalAs(UnmanagedType.Interface)] DASField ppItem);

        /// <summary>
        /// The value comes back as a VARIANT boxed in object, whereas the getters below take the
        /// same kind of string name but return a fixed type.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName()]
        public virtual extern object get_FieldValue([In()] [MarshalAs(UnmanagedType.BStr)] string Name);

        [SpecialName()]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_FieldValue([In()] [MarshalAs(UnmanagedType.BStr)] string Name, [In()] [MarshalAs(UnmanagedType.Struct)] object pVal);

        [SpecialName()]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int get_FieldValueLong([In()] [MarshalAs(UnmanagedType.BStr)] string Name);

        [return: MarshalAs(UnmanagedType.BStr)]
        [SpecialName()]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern string get_FieldValueString([In()] [MarshalAs(UnmanagedType.BStr)] string Name);

        /// <summary>
        /// With no MarshalAs, the bool return uses default COM interop marshaling, which is
        /// VARIANT_BOOL.
        /// </summary>
        [SpecialName()]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool get_FieldValueBool([In()] [MarshalAs(UnmanagedType.BStr)] string Name);

        /// <summary>
        /// The DateTime return also has no MarshalAs, so default COM marshaling applies, which
        /// converts an OLE Automation DATE.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName()]
        public virtual extern DateTime get_FieldValueDate([In()] [MarshalAs(UnmanagedType.BStr)] string Name);

        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        public virtual extern DASField GetFieldFromDefinition([In()] [MarshalAs(UnmanagedType.Interface)] DASFieldDef Definition);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        public virtual extern void InsertField([In()] [MarshalAs(UnmanagedType.BStr)] string sName, [In()] [MarshalAs(UnmanagedType.Interface)] DASField Field);

        /// <summary>
        /// Index is a plain int here, unlike the VARIANT key that set_Field takes.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [SpecialName()]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern DASField get_DisplayField([In()] int Index);

        /// <summary>
        /// This member is restricted and hidden like DWSettingsClass's member of the same name, and
        /// it takes the same two unsigned counts.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AddChildRef([In()] uint nChildren, [In()] uint nRefs);

        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RemoveChildRef([In()] uint nChildren, [In()] uint nRefs);

        /// <summary>
        /// bDoTopLevel is an unsigned integer rather than a bool, so nonzero values reach the
        /// native object as given.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        public virtual extern void Cleanup([In()] uint bDoTopLevel);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        public virtual extern void ReleaseNoDelete();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        public virtual extern void GetRef();

        /// <summary>
        /// This Copy returns IDASRecord, whereas DWSettingsClass.Copy returns IDASDataset, and the
        /// result is a COM interface pointer wrapped for managed use.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IDASRecord Copy();
    }
}
