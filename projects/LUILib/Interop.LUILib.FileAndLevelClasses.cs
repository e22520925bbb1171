/*
 * Declares runtime-callable wrapper classes for three COM coclasses, each identified by its Guid,
 * so managed code can create or receive the native objects and call their members. Every member is
 * an extern runtime method with no managed body. The CLR forwards each call to the native object
 * through the COM interface that declares it. It marshals strings as BSTRs, object arguments as
 * VARIANTs and interface arguments as COM interface pointers. DWFilesClass and DWLevelsClass
 * implement IDASDataset, loading from and saving to XML and enumerating their items. DWLevelClass
 * implements IDASRecord, with fields read and written by name and access to its sub-levels and
 * documents.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Collections;

namespace LUILib
{
    [Guid("247A9F2A-F999-4F55-A82E-45526FB194C7")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public partial class DWFilesClass : IDWFiles, DWFiles, IDASDataset, IEnumerable
    {
        /// <summary>
        /// DispId -4 is the standard DISPID_NEWENUM, so late-bound COM clients enumerate through
        /// this member. The custom marshaler wraps the native IEnumVARIANT in a managed
        /// IEnumerator, which is what lets foreach walk the collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// Explicit IDASDataset implementation. It runs only when the object is typed as
        /// IDASDataset, and it uses the same enumerator marshalling as the public GetEnumerator.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        extern IEnumerator IDASDataset.GetEnumerator();
        /// <summary>
        /// Takes an already built XMLTree as an interface pointer, whereas Load takes raw XML text
        /// in a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void LoadXMLTree([In][MarshalAs(UnmanagedType.Interface)] XMLTree XMLTree);
        /// <summary>
        /// The record comes back typed as the generic IDASRecord, so callers that need a more
        /// specific interface must cast the result.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDASRecord Find([In] int ID);
        /// <summary>
        /// TypeLibFunc 65 combines FRestricted and FHidden, hiding the member from type-library
        /// browsers and restricting it from macro languages. pDWObject may be omitted because it
        /// defaults to null.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [TypeLibFunc(65)]
        public virtual extern void NewLevel([In][MarshalAs(UnmanagedType.Interface)] XMLTree pLevelTree, [In][MarshalAs(UnmanagedType.Interface)] IDWDataObject pDWObject = null);
        /// <summary>
        /// The new record is returned as an IDASRecord interface pointer, not as a concrete class.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDASRecord New();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Remove([In] int lItem);
        /// <summary>
        /// XML text arrives on the native side as a BSTR; this is the text counterpart of
        /// LoadXMLTree.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Load([In][MarshalAs(UnmanagedType.BStr)] string XML);
        /// <summary>
        /// Flags and Item get defaults through Optional and DefaultParameterValue, so callers can
        /// omit them. PostFormData is an in/out VARIANT, so the native side can replace the
        /// caller's value. The XML result comes back as a BSTR converted to a managed string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string Save([In][Optional][DefaultParameterValue(SaveFlags.SaveDefault)] SaveFlags Flags, [In][Optional][DefaultParameterValue(0)] int Item, [In][Out][MarshalAs(UnmanagedType.Struct)][Optional] ref object PostFormData);
        /// <summary>
        /// A hidden, restricted member. Flags and ppPostFormData are both in/out, so the callee can
        /// change the caller's flags and PostFormData object as well as returning the text.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [TypeLibFunc(65)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string SaveXmlLevel([In][Out] ref SaveFlags Flags, [In][MarshalAs(UnmanagedType.BStr)] string sNewLine, [In] short nIndent, [In][Out][MarshalAs(UnmanagedType.Interface)] ref PostFormData ppPostFormData, [In] int Item);
        /// <summary>
        /// Every argument has a default, so Update() with no arguments is a valid call. The string
        /// arguments default to empty BSTRs, and Sync defaults to -1, the same default Refresh
        /// uses.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Update([In][MarshalAs(UnmanagedType.BStr)] string Command = "", [In] SaveFlags Flags = SaveFlags.SaveDefault, [In] int Item = 0, [In] int Sync = -1, [In][MarshalAs(UnmanagedType.BStr)] string PreQuery = "");
        /// <summary>
        /// Hidden and restricted; it takes a parsed XMLTree plus an Item argument like the one
        /// Update accepts.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [TypeLibFunc(65)]
        public virtual extern void PostUpdateCheck([In][MarshalAs(UnmanagedType.Interface)] XMLTree pXML, [In] int Item);
        /// <summary>
        /// Sync defaults to -1, matching Update's default.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Refresh([In] int Sync = -1);
        /// <summary>
        /// pRec is in/out, so after the call the caller's variable may refer to a different record
        /// object than the one passed in.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Add([In][Out][MarshalAs(UnmanagedType.Interface)] ref IDASRecord pRec);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Reset();
        /// <summary>
        /// The counts are unsigned 32-bit values, so a negative managed int cannot be passed
        /// without an explicit cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [TypeLibFunc(65)]
        public virtual extern void AddChildRef([In] uint nChildren, [In] uint nRefs);
        /// <summary>
        /// Takes the same pair of unsigned counts as AddChildRef.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [TypeLibFunc(65)]
        public virtual extern void RemoveChildRef([In] uint nChildren, [In] uint nRefs);
        /// <summary>
        /// bDoTopLevel is declared as uint rather than bool, so callers pass an integer value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [TypeLibFunc(65)]
        public virtual extern void Cleanup([In] uint bDoTopLevel);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [TypeLibFunc(65)]
        public virtual extern void ReleaseNoDelete();
        /// <summary>
        /// Returns void, so no reference is handed back to managed code; any effect stays inside
        /// the native object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [TypeLibFunc(65)]
        public virtual extern void GetRef();
        /// <summary>
        /// The copy is typed as IDASDataset, so callers cast it to reach DWFiles-specific members.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDASDataset Copy();
        /// <summary>
        /// Unlike Add, pVal is passed in only, so the caller's reference is never replaced.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Attach([In][MarshalAs(UnmanagedType.Interface)] IDASRecord pVal);
        /// <summary>
        /// lastRecord is in/out, so the native side can write a changed value back into the
        /// caller's variable.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [TypeLibFunc(65)]
        public virtual extern void PostUpdateRecord([In][MarshalAs(UnmanagedType.Interface)] XMLTree pXML, [In][Out] ref int lastRecord);
    }
    [Guid("E506DFCA-5A57-4767-A044-54B8C0C8555C")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public partial class DWLevelClass : IDWLevel, DWLevel, IDASRecord
    {
        /// <summary>
        /// SpecialName marks this as the getter of an indexed COM property, which C# callers invoke
        /// as a method. Index defaults to 1, and the result is a DWLevels collection, the interface
        /// that DWLevelsClass implements.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern DWLevels get_SubLevels([In] int Index = 1);
        /// <summary>
        /// Getter for the Documents property at DispId 7. Criteria defaults to an empty BSTR and
        /// Flags to DocsDefault, so get_Documents() with no arguments is valid.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        [DispId(7)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern DWDocuments get_Documents([In][MarshalAs(UnmanagedType.BStr)] string Criteria = "", [In] DocumentsFlags Flags = DocumentsFlags.DocsDefault);
        /// <summary>
        /// HWndOwner defaults to 0 and is passed as a 32-bit int; the int result is returned to the
        /// caller unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(8)]
        public virtual extern int Properties([In] int HWndOwner = 0);
        /// <summary>
        /// A plain method at DispId 10, not a property accessor; its BSTR result is converted to a
        /// managed string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(10)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetCriteria();
        /// <summary>
        /// DWLevelClass does not list IEnumerable, but a variable typed as DWLevelClass still works
        /// in foreach. C# binds to this public GetEnumerator by pattern, and the custom marshaler
        /// supplies the IEnumerator.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// Setter of the indexed Field property. Index is marshalled as a VARIANT, so any
        /// VARIANT-compatible value, such as a string or an integer, can select the slot that
        /// receives ppItem.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        public virtual extern void set_Field([In][MarshalAs(UnmanagedType.Struct)] object Index, [In][MarshalAs(UnmanagedType.Interface)] DASField ppItem);
        /// <summary>
        /// Generic getter returning the VARIANT boxed into object. The typed getters below take the
        /// same Name argument but return a fixed managed type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_FieldValue([In][MarshalAs(UnmanagedType.BStr)] string Name);
        /// <summary>
        /// pVal is marshalled as a VARIANT whose type follows the managed value's runtime type: a
        /// boxed int becomes VT_I4 and a string becomes VT_BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        public virtual extern void set_FieldValue([In][MarshalAs(UnmanagedType.BStr)] string Name, [In][MarshalAs(UnmanagedType.Struct)] object pVal);
        /// <summary>
        /// COM's long is 32 bits wide, which is why a getter named Long returns a C# int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        public virtual extern int get_FieldValueLong([In][MarshalAs(UnmanagedType.BStr)] string Name);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_FieldValueString([In][MarshalAs(UnmanagedType.BStr)] string Name);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        public virtual extern bool get_FieldValueBool([In][MarshalAs(UnmanagedType.BStr)] string Name);
        /// <summary>
        /// Interop converts the native automation DATE value into a managed DateTime on return.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        public virtual extern DateTime get_FieldValueDate([In][MarshalAs(UnmanagedType.BStr)] string Name);
        /// <summary>
        /// Hidden member: given a DASFieldDef interface pointer, it returns a DASField interface
        /// pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [TypeLibFunc(65)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern DASField GetFieldFromDefinition([In][MarshalAs(UnmanagedType.Interface)] DASFieldDef Definition);
        /// <summary>
        /// sName and Field are both passed in only, so the caller's reference to the field object
        /// is left as it was.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [TypeLibFunc(65)]
        public virtual extern void InsertField([In][MarshalAs(UnmanagedType.BStr)] string sName, [In][MarshalAs(UnmanagedType.Interface)] DASField Field);
        /// <summary>
        /// Display fields are addressed by an integer Index, unlike get_FieldValue and its typed
        /// variants, which take a name.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern DASField get_DisplayField([In] int Index);
        /// <summary>
        /// The same hidden bookkeeping members as on the dataset classes, with identical
        /// signatures.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [TypeLibFunc(65)]
        public virtual extern void AddChildRef([In] uint nChildren, [In] uint nRefs);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [TypeLibFunc(65)]
        public virtual extern void RemoveChildRef([In] uint nChildren, [In] uint nRefs);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [TypeLibFunc(65)]
        public virtual extern void Cleanup([In] uint bDoTopLevel);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [TypeLibFunc(65)]
        public virtual extern void ReleaseNoDelete();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [TypeLibFunc(65)]
        public virtual extern void GetRef();
        /// <summary>
        /// Returns IDASRecord rather than DWLevel, so a cast is needed to reach the level members
        /// on the copy.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDASRecord Copy();
    }
    [Guid("32BC11DE-6519-48CB-BB35-D6C79237B7A0")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public partial class DWLevelsClass : IDWLevels, DWLevels, IDASDataset, IEnumerable
    {
        /// <summary>
        /// The public enumerator at DispId -4, with the same marshalling as on DWFilesClass.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// LevelID and Find both take an int and return DWLevel, but they are separate COM methods
        /// at DispIds 5 and 6.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern DWLevel LevelID([In] int ID);
        /// <summary>
        /// This public Find returns the typed DWLevel. The IDASDataset version further down is an
        /// explicit implementation returning IDASRecord.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(6)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern DWLevel Find([In] int ViewLevelID);
        /// <summary>
        /// Typed New returning DWLevel; IDASDataset.New is implemented separately below.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(7)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern DWLevel New();
        /// <summary>
        /// TypeLibFunc 64 is FHidden alone, so this member is hidden but, unlike the members
        /// flagged 65, not restricted.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(8)]
        [TypeLibFunc(64)]
        public virtual extern void Remove([In] int lItem);
        /// <summary>
        /// Add is overloaded on DWLevel and IDASRecord. Because a ref argument must match the
        /// parameter type exactly, the declared type of the caller's variable decides which
        /// overload runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(9)]
        [TypeLibFunc(64)]
        public virtual extern void Add([In][Out][MarshalAs(UnmanagedType.Interface)] ref DWLevel ppRec);
        /// <summary>
        /// The explicit IDASDataset enumerator, reached only through an IDASDataset reference.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        extern IEnumerator IDASDataset.GetEnumerator();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void LoadXMLTree([In][MarshalAs(UnmanagedType.Interface)] XMLTree XMLTree);
        /// <summary>
        /// A call on a DWLevelsClass variable binds to the public Find above, so this
        /// IDASRecord-returning version runs only through an IDASDataset reference.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern IDASRecord IDASDataset.Find([In] int ID);
        /// <summary>
        /// Hidden and restricted; pDWObject defaults to null.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [TypeLibFunc(65)]
        public virtual extern void NewLevel([In][MarshalAs(UnmanagedType.Interface)] XMLTree pLevelTree, [In][MarshalAs(UnmanagedType.Interface)] IDWDataObject pDWObject = null);
        /// <summary>
        /// Explicit IDASDataset.New, returning the record typed as IDASRecord.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern IDASRecord IDASDataset.New();
        /// <summary>
        /// The public Remove above has the same signature, so which method runs depends on the
        /// static type of the reference used for the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IDASDataset.Remove([In] int lItem);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Load([In][MarshalAs(UnmanagedType.BStr)] string XML);
        /// <summary>
        /// Same contract as on DWFilesClass: Flags and Item are optional, and PostFormData is an
        /// in/out VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string Save([In][Optional][DefaultParameterValue(SaveFlags.SaveDefault)] SaveFlags Flags, [In][Optional][DefaultParameterValue(0)] int Item, [In][Out][MarshalAs(UnmanagedType.Struct)][Optional] ref object PostFormData);
        /// <summary>
        /// Hidden and restricted; Flags and ppPostFormData are in/out, so the callee can update
        /// both.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [TypeLibFunc(65)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string SaveXmlLevel([In][Out] ref SaveFlags Flags, [In][MarshalAs(UnmanagedType.BStr)] string sNewLine, [In] short nIndent, [In][Out][MarshalAs(UnmanagedType.Interface)] ref PostFormData ppPostFormData, [In] int Item);
        /// <summary>
        /// Every argument has a default, and Sync's default of -1 matches Refresh.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Update([In][MarshalAs(UnmanagedType.BStr)] string Command = "", [In] SaveFlags Flags = SaveFlags.SaveDefault, [In] int Item = 0, [In] int Sync = -1, [In][MarshalAs(UnmanagedType.BStr)] string PreQuery = "");
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [TypeLibFunc(65)]
        public virtual extern void PostUpdateCheck([In][MarshalAs(UnmanagedType.Interface)] XMLTree pXML, [In] int Item);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Refresh([In] int Sync = -1);
        /// <summary>
        /// The IDASRecord overload of Add; pRec is in/out, so the caller's variable may be
        /// replaced.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Add([In][Out][MarshalAs(UnmanagedType.Interface)] ref IDASRecord pRec);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Reset();
        /// <summary>
        /// These hidden bookkeeping members mirror those on the other two classes and take the same
        /// unsigned counts.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [TypeLibFunc(65)]
        public virtual extern void AddChildRef([In] uint nChildren, [In] uint nRefs);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [TypeLibFunc(65)]
        public virtual extern void RemoveChildRef([In] uint nChildren, [In] uint nRefs);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [TypeLibFunc(65)]
        public virtual extern void Cleanup([In] uint bDoTopLevel);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [TypeLibFunc(65)]
        public virtual extern void ReleaseNoDelete();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [TypeLibFunc(65)]
        public virtual extern void GetRef();
        /// <summary>
        /// The copy is typed as IDASDataset, not DWLevels, so a cast is needed to use the
        /// level-specific members.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDASDataset Copy();
        /// <summary>
        /// pVal is passed in only, unlike the ref parameter of Add.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Attach([In][MarshalAs(UnmanagedType.Interface)] IDASRecord pVal);
        /// <summary>
        /// lastRecord is in/out, so the native side can write a changed value back into the
        /// caller's variable.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [TypeLibFunc(65)]
        public virtual extern void PostUpdateRecord([In][MarshalAs(UnmanagedType.Interface)] XMLTree pXML, [In][Out] ref int lastRecord);
    }
}
