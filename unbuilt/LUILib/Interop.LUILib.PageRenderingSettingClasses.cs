/*
 * Exposes four COM classes to managed code: a page collection that also acts as a dataset, a
 * rendering request manager, a collection of rendering statuses, and a setting record. Each class
 * is an imported COM class identified by its GUID. Every method is extern with InternalCall, so
 * the runtime forwards each call to the native object instead of running managed code. Collections
 * return enumerators through the enumerator marshaler, and XML passes between callers and these
 * classes either as XMLTree interfaces or as BSTR strings.
 */
namespace LUILib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Collections;

    /// <summary>
    /// Creating this class with new activates the native class registered under this GUID.
    /// ClassInterfaceType.None means no class interface is generated, so callers reach the members
    /// through the implemented interfaces such as IDWPages and IDASDataset.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("A97C9BE6-B0A4-4638-B042-B2E47F8C69FD"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class DWPagesClass : IDWPages, DWPages, IDASDataset, IEnumerable
    {
        /// <summary>
        /// DispId -4 is the standard DISPID_NEWENUM slot, which lets foreach work on the object.
        /// The custom marshaler wraps the native IEnumVARIANT as a managed IEnumerator.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4)]
        public virtual extern IEnumerator GetEnumerator();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern DWPage New();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern DWPage Add([In, MarshalAs(UnmanagedType.BStr)] string File);
        /// <summary>
        /// FHidden only hides this member from type-library browsers. It can still be called from
        /// managed code.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void Remove([In] int lItem);
        /// <summary>
        /// GetEnumerator, New and Remove for IDASDataset are implemented explicitly because the
        /// page interface declares members with the same names. New differs in return type here,
        /// DWPage versus IDASRecord, so each interface keeps its own slot. Calling these requires a
        /// cast to IDASDataset.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern IEnumerator IDASDataset.GetEnumerator();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void LoadXMLTree([In, MarshalAs(UnmanagedType.Interface)] XMLTree XMLTree);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDASRecord Find([In] int ID);
        /// <summary>
        /// The pDWObject parameter is marked Optional, so a caller may leave it out and pass only
        /// the level tree.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        public virtual extern void NewLevel([In, MarshalAs(UnmanagedType.Interface)] XMLTree pLevelTree, [In, Optional, MarshalAs(UnmanagedType.Interface)] IDWDataObject pDWObject);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern IDASRecord IDASDataset.New();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IDASDataset.Remove([In] int lItem);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Load([In, MarshalAs(UnmanagedType.BStr)] string XML);
        /// <summary>
        /// The result comes back as a BSTR. Flags defaults to SaveFlags.SaveDefault and Item
        /// defaults to 0. PostFormData is an in/out VARIANT passed by ref, so the caller must
        /// supply a variable that the native side may write.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string Save([In, Optional, DefaultParameterValue(SaveFlags.SaveDefault)] SaveFlags Flags, [In, Optional, DefaultParameterValue(0)] int Item, [In, MarshalAs(UnmanagedType.Struct), Optional, Out] ref object PostFormData);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string SaveXmlLevel([In, Out] ref SaveFlags Flags, [In, MarshalAs(UnmanagedType.BStr)] string sNewLine, [In] short nIndent, [In, Out, MarshalAs(UnmanagedType.Interface)] ref PostFormData ppPostFormData, [In] int Item);
        /// <summary>
        /// Every parameter has a default, so calling Update() with no arguments sends empty Command
        /// and PreQuery strings, SaveDefault, item 0 and Sync -1. Refresh uses the same Sync
        /// default.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Update([In, MarshalAs(UnmanagedType.BStr)] string Command = "", [In] SaveFlags Flags = SaveFlags.SaveDefault, [In] int Item = 0, [In] int Sync = -1, [In, MarshalAs(UnmanagedType.BStr)] string PreQuery = "");
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        public virtual extern void PostUpdateCheck([In, MarshalAs(UnmanagedType.Interface)] XMLTree pXML, [In] int Item);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Refresh([In] int Sync = -1);
        /// <summary>
        /// This overload takes a record by ref in both directions, so the native side may replace
        /// the caller's reference. It is separate from Add(string), which returns a new DWPage.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Add([In, Out, MarshalAs(UnmanagedType.Interface)] ref IDASRecord pRec);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Reset();
        /// <summary>
        /// Members flagged restricted and hidden sit outside the scripting surface of the type
        /// library. They are still public here, so managed callers can reach them.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        public virtual extern void AddChildRef([In] uint nChildren, [In] uint nRefs);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        public virtual extern void RemoveChildRef([In] uint nChildren, [In] uint nRefs);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        public virtual extern void Cleanup([In] uint bDoTopLevel);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        public virtual extern void ReleaseNoDelete();
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        public virtual extern void GetRef();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDASDataset Copy();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Attach([In, MarshalAs(UnmanagedType.Interface)] IDASRecord pVal);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        public virtual extern void PostUpdateRecord([In, MarshalAs(UnmanagedType.Interface)] XMLTree pXML, [In, Out] ref int lastRecord);
    }

    /// <summary>
    /// Unlike DWPagesClass and DWSettingClass, this class carries no FCanCreate flag. Both of its
    /// members take an XMLTree and return void, so nothing comes back to the caller as a return
    /// value.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("56243B03-EE3F-410F-B7AE-016493B863FB")]
    public class DWRenderingRequestManagerClass : IDWRenderingRequestManager, DWRenderingRequestManager
    {
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ParseXML([In, MarshalAs(UnmanagedType.Interface)] XMLTree pXML);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetDocumentStatuses([In, MarshalAs(UnmanagedType.Interface)] XMLTree pXML);
    }

    /// <summary>
    /// A collection of DWRenderingStatus items that uses the same DISPID_NEWENUM enumeration
    /// pattern as the page collection.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("6B75B11B-8349-46F0-A3B9-7FF18B4584E5")]
    public class DWRenderingStatusesClass : IDWRenderingStatuses, DWRenderingStatuses, IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// Add is restricted and hidden, so it is kept off the scripting surface while staying
        /// callable from managed code.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden), DispId(2)]
        public virtual extern void Add([In, MarshalAs(UnmanagedType.Interface)] DWRenderingStatus pItem);
    }

    /// <summary>
    /// A record whose values are read and written by field name. Because it implements IDASRecord,
    /// it can be used wherever the page collection expects an IDASRecord, for example in Attach.
    /// </summary>
    [Guid("E0E08CCC-33C7-44DF-8056-264654300375"), ComImport, ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class DWSettingClass : IDWSetting, DWSetting, IDASRecord
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// SpecialName marks get_ and set_ methods as accessors of COM properties that take
        /// parameters. C# cannot declare such properties, so callers invoke the accessors as
        /// methods. Field exposes only a setter here, and its Index is passed as a VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void set_Field([In, MarshalAs(UnmanagedType.Struct)] object Index, [In, MarshalAs(UnmanagedType.Interface)] DASField ppItem);
        /// <summary>
        /// FieldValue returns a VARIANT boxed as object. The typed getters that follow take the
        /// same kind of name argument and return int, string, bool or DateTime, with any conversion
        /// done on the native side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_FieldValue([In, MarshalAs(UnmanagedType.BStr)] string Name);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void set_FieldValue([In, MarshalAs(UnmanagedType.BStr)] string Name, [In, MarshalAs(UnmanagedType.Struct)] object pVal);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern int get_FieldValueLong([In, MarshalAs(UnmanagedType.BStr)] string Name);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_FieldValueString([In, MarshalAs(UnmanagedType.BStr)] string Name);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern bool get_FieldValueBool([In, MarshalAs(UnmanagedType.BStr)] string Name);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern DateTime get_FieldValueDate([In, MarshalAs(UnmanagedType.BStr)] string Name);
        /// <summary>
        /// Restricted and hidden, like InsertField. Both work with DASField objects rather than
        /// plain values.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern DASField GetFieldFromDefinition([In, MarshalAs(UnmanagedType.Interface)] DASFieldDef Definition);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        public virtual extern void InsertField([In, MarshalAs(UnmanagedType.BStr)] string sName, [In, MarshalAs(UnmanagedType.Interface)] DASField Field);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern DASField get_DisplayField([In] int Index);
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AddChildRef([In] uint nChildren, [In] uint nRefs);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        public virtual extern void RemoveChildRef([In] uint nChildren, [In] uint nRefs);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        public virtual extern void Cleanup([In] uint bDoTopLevel);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        public virtual extern void ReleaseNoDelete();
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        public virtual extern void GetRef();
        /// <summary>
        /// Copy returns IDASRecord rather than DWSetting, so a caller that needs the setting
        /// interface must cast the result.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IDASRecord Copy();
    }
}
