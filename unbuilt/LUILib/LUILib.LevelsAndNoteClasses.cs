/*
 * Declares managed wrappers for two COM classes, a dataset of DWLevel records and a DWNote record,
 * plus the DWNoteType enumeration. Every method is an extern InternalCall stub. The runtime routes
 * each call to the underlying COM object through the interface that declares that member. Strings
 * cross as BSTRs, object parameters as VARIANTs, and enumerators are converted by a custom
 * marshaler. The levels class pairs DWLevel-typed lookups with explicit IDASDataset members that
 * return IDASRecord. The note class exposes COM properties that take arguments as get_/set_
 * methods.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Collections;

namespace LUILib
{
    /// <summary>
    /// ComImport with this Guid makes the runtime create the COM object under that CLSID when the
    /// class is constructed. ClassInterfaceType.None generates no class interface, so callers reach
    /// members through DWLevels and the other listed interfaces.
    /// </summary>
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("32BC11DE-6519-48CB-BB35-D6C79237B7A0")]
    public class DWLevelsClass : DWLevels, IDWLevels, IDASDataset, IEnumerable
    {
        /// <summary>
        /// DispId -4 is the standard new-enumerator slot. The custom marshaler wraps the returned
        /// COM enumerator as an IEnumerator, so foreach over the collection works.
        /// </summary>
        [DispId(-4)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// These lookups return the typed DWLevel interface. The explicit IDASDataset.Find further
        /// down returns IDASRecord instead, for callers that hold only the generic dataset
        /// interface.
        /// </summary>
        [DispId(5)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern DWLevel LevelID([In] int ID);
        [DispId(6)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern DWLevel Find([In] int ViewLevelID);
        [DispId(7)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern DWLevel New();
        /// <summary>
        /// FHidden keeps this member out of type browsers, but it still binds normally from C#.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden)] [DispId(8)] [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Remove([In] int lItem);
        /// <summary>
        /// The record is passed by reference in both directions, so the COM side can replace the
        /// caller's reference on return.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden)] [DispId(9)] [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Add([In] [Out] [MarshalAs(UnmanagedType.Interface)] ref DWLevel ppRec);
        /// <summary>
        /// These explicit implementations satisfy IDASDataset, whose members return IDASRecord.
        /// They coexist with the public DWLevel-typed members of the same names because C# cannot
        /// overload on return type alone.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        extern IEnumerator IDASDataset.GetEnumerator();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void LoadXMLTree([In] [MarshalAs(UnmanagedType.Interface)] XMLTree XMLTree);
        [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        extern IDASRecord IDASDataset.Find([In] int ID);
        /// <summary>
        /// FRestricted and FHidden keep this member away from scripting hosts and object browsers.
        /// pDWObject is optional and may be omitted.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)] [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void NewLevel([In] [MarshalAs(UnmanagedType.Interface)] XMLTree pLevelTree, [In] [Optional] [MarshalAs(UnmanagedType.Interface)] IDWDataObject pDWObject);
        [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        extern IDASRecord IDASDataset.New();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IDASDataset.Remove([In] int lItem);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Load([In] [MarshalAs(UnmanagedType.BStr)] string XML);
        /// <summary>
        /// Omitted arguments take SaveDefault and item 0. PostFormData travels as a VARIANT in both
        /// directions, so pass a variable that may be overwritten on return.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string Save([In] [Optional] [DefaultParameterValue(SaveFlags.SaveDefault)] SaveFlags Flags, [In] [Optional] [DefaultParameterValue(0)] int Item, [In] [Out] [Optional] [MarshalAs(UnmanagedType.Struct)] ref object PostFormData);
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string SaveXmlLevel([In] [Out] ref SaveFlags Flags, [In] [MarshalAs(UnmanagedType.BStr)] string sNewLine, [In] short nIndent, [In] [Out] [MarshalAs(UnmanagedType.Interface)] ref PostFormData ppPostFormData, [In] int Item);
        /// <summary>
        /// Update() with no arguments sends an empty Command and an empty PreQuery, SaveDefault,
        /// item 0 and Sync -1. Refresh() uses the same Sync default.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Update([In] [MarshalAs(UnmanagedType.BStr)] string Command = "", [In] SaveFlags Flags = SaveFlags.SaveDefault, [In] int Item = 0, [In] int Sync = -1, [In] [MarshalAs(UnmanagedType.BStr)] string PreQuery = "");
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)] [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PostUpdateCheck([In] [MarshalAs(UnmanagedType.Interface)] XMLTree pXML, [In] int Item);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Refresh([In] int Sync = -1);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Add([In] [Out] [MarshalAs(UnmanagedType.Interface)] ref IDASRecord pRec);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Reset();
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)] [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AddChildRef([In] uint nChildren, [In] uint nRefs);
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)] [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RemoveChildRef([In] uint nChildren, [In] uint nRefs);
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)] [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Cleanup([In] uint bDoTopLevel);
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)] [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ReleaseNoDelete();
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)] [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetRef();
        /// <summary>
        /// The copy is typed as the general IDASDataset. Reaching DWLevels members on it needs a
        /// cast, which the runtime resolves with a QueryInterface on the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDASDataset Copy();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Attach([In] [MarshalAs(UnmanagedType.Interface)] IDASRecord pVal);
        /// <summary>
        /// lastRecord is passed by reference in both directions, so the COM side reads the caller's
        /// value and may write a new one back.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)] [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PostUpdateRecord([In] [MarshalAs(UnmanagedType.Interface)] XMLTree pXML, [In] [Out] ref int lastRecord);
    }
    /// <summary>
    /// FCanCreate marks the class as creatable in the type library. Constructing it creates the COM
    /// object under this CLSID.
    /// </summary>
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("C7AD71A7-5FE1-4FAE-AC54-65DA6D59AD00")]
    public class DWNoteClass : DWNote, IDWNote, IDASRecord
    {
        /// <summary>
        /// SpecialName get_/set_ methods stand for COM properties that take arguments, which C# can
        /// only call as plain methods. get_Documents() with no argument passes DocsDefault.
        /// </summary>
        [DispId(4)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        [SpecialName]
        public virtual extern DWDocuments get_Documents([In] DocumentsFlags Flags = DocumentsFlags.DocsDefault);
        [DispId(6)] [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AddViewLevel([In] [MarshalAs(UnmanagedType.Interface)] DWLevel DWLevel);
        /// <summary>
        /// The index is passed straight to the COM side. Any range check happens there.
        /// </summary>
        [DispId(7)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern DWLevel GetViewLevel([In] int lIndex);
        /// <summary>
        /// The custom marshaler turns the COM enumerator into an IEnumerator, so a note can be
        /// walked with foreach.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// Index is marshaled as a VARIANT, so it is passed as a boxed object rather than being
        /// fixed to one key type.
        /// </summary>
        [SpecialName] [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_Field([In] [MarshalAs(UnmanagedType.Struct)] object Index, [In] [MarshalAs(UnmanagedType.Interface)] DASField ppItem);
        /// <summary>
        /// The value comes back as a VARIANT boxed in object. The typed getters below take the same
        /// field name and return int, string, bool or DateTime, which spares the caller the
        /// unboxing.
        /// </summary>
        [SpecialName] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_FieldValue([In] [MarshalAs(UnmanagedType.BStr)] string Name);
        [SpecialName] [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_FieldValue([In] [MarshalAs(UnmanagedType.BStr)] string Name, [In] [MarshalAs(UnmanagedType.Struct)] object pVal);
        [SpecialName] [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int get_FieldValueLong([In] [MarshalAs(UnmanagedType.BStr)] string Name);
        [SpecialName] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_FieldValueString([In] [MarshalAs(UnmanagedType.BStr)] string Name);
        [SpecialName] [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool get_FieldValueBool([In] [MarshalAs(UnmanagedType.BStr)] string Name);
        /// <summary>
        /// The DateTime result is marshaled from an OLE Automation date.
        /// </summary>
        [SpecialName] [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern DateTime get_FieldValueDate([In] [MarshalAs(UnmanagedType.BStr)] string Name);
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern DASField GetFieldFromDefinition([In] [MarshalAs(UnmanagedType.Interface)] DASFieldDef Definition);
        /// <summary>
        /// Like GetFieldFromDefinition, this is restricted and hidden. It takes the field under a
        /// BSTR name.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void InsertField([In] [MarshalAs(UnmanagedType.BStr)] string sName, [In] [MarshalAs(UnmanagedType.Interface)] DASField Field);
        [SpecialName] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern DASField get_DisplayField([In] int Index);
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AddChildRef([In] uint nChildren, [In] uint nRefs);
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RemoveChildRef([In] uint nChildren, [In] uint nRefs);
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Cleanup([In] uint bDoTopLevel);
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ReleaseNoDelete();
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetRef();
        /// <summary>
        /// The copy is typed as the generic IDASRecord, so DWNote members on it need a cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDASRecord Copy();
    }

    /// <summary>
    /// The Guid identifies this enumeration in the type library. Its integer values are what cross
    /// to the COM side, so renumbering a member changes what is sent.
    /// </summary>
    [Guid("3690ECE6-AADF-4F8A-A5A4-53AB9E9BD9F7")]
    public enum DWNoteType
    {
        /// <summary>
        /// Zero is the value of an uninitialised DWNoteType, and FHidden keeps it out of type
        /// browsers.
        /// </summary>
        [TypeLibVar(TypeLibVarFlags.FHidden)] NoteUndefined = 0,
        NoteGeneral = 1,
        NotePrivate = 2,
        NoteGroup = 3,
        NotePublic = 4,
        NoteEmail = 5
    }
}
