/*
 * Declares managed views of COM interfaces for collections and items of documents, levels, notes,
 * files and favourites, so that .NET code can call an existing COM server without writing its own
 * marshalling. The IEnumerable interfaces hand out a COM enumerator through GetEnumerator, and
 * several of them also create, add, find or remove entries. The item interfaces return one
 * another's collection types, so a caller goes from a level to its documents and sub-levels, and
 * from a document or note to its view levels. Every member is an InternalCall stub: the runtime
 * forwards the call to the COM object and marshals strings as BSTRs, object arguments as VARIANTs
 * and item references as interface pointers. No state is kept here, since all of it lives in the
 * COM objects.
 */
namespace LUILib
{

    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    
    
    /// <summary>
    /// Collection of DWDocument references. Deriving from IEnumerable lets foreach drive the COM
    /// enumerator. With ComImport, the runtime maps members to vtable slots in the order they are
    /// declared, so reordering, inserting or removing members here sends calls to the wrong COM
    /// methods.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Int16)(4288)))]
    [System.Runtime.InteropServices.GuidAttribute("7CE5BFC0-152C-4E8E-A5E0-F381A4027A65")]
    public interface IDWDocuments : System.Collections.IEnumerable
    {
        
        /// <summary>
        /// DispId -4 is the standard COM new-enumerator id. The custom marshaler wraps the
        /// IEnumVARIANT returned by the server in a managed IEnumerator, so each element comes back
        /// as a plain object that has to be cast before use.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// Takes no arguments, and the interface-pointer result arrives as a runtime-callable
        /// wrapper typed as DWDocument, unlike NewFile below, which takes optional values.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        DWDocument New();
        
        /// <summary>
        /// All six parameters are optional. The strings default to empty BSTRs and Date has a
        /// DateTimeConstant default. When Class and Draft are omitted, C# passes Type.Missing,
        /// which reaches the server as a missing-argument VARIANT rather than as null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        DWDocument NewFile([In()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute("")] [MarshalAs(UnmanagedType.BStr)] string File, [In()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute("")] [MarshalAs(UnmanagedType.BStr)] string Precis, [In()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute("")] [MarshalAs(UnmanagedType.BStr)] string Author, [In()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.CompilerServices.DateTimeConstantAttribute(599264352000000000)] System.DateTime Date, [In()] [System.Runtime.InteropServices.OptionalAttribute()] [MarshalAs(UnmanagedType.Struct)] object Class, [In()] [System.Runtime.InteropServices.OptionalAttribute()] [MarshalAs(UnmanagedType.Struct)] object Draft);
        
        /// <summary>
        /// Takes the item as a 32-bit int by value and returns nothing. PreserveSig is not set, so
        /// a failing HRESULT from the server is thrown as a COMException and never returned.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((System.Int16)(64)))]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        void Remove([In()] int lItem);
        
        /// <summary>
        /// Both parameters have C# defaults, so Update() sends SaveFlags.SaveDefault and -1. These
        /// defaults are compiled into each call site, so changing them here only reaches callers
        /// once they are rebuilt.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        void Update([In()] SaveFlags Flags = SaveFlags.SaveDefault, [In()] int Sync = -1);
        
        /// <summary>
        /// Looks up one document by an int DocID. An unmatched id comes back as a null reference if
        /// the server returns success with no pointer, or as a COMException if it returns a failure
        /// HRESULT.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        DWDocument Find([In()] int DocID);
        
        /// <summary>
        /// DWDoc is [In, Out] by ref: the caller's interface pointer is sent, and whatever pointer
        /// the server writes back replaces it, so afterwards the variable may hold a different
        /// wrapper from the one passed in.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        void Add([In()] [Out()] [MarshalAs(UnmanagedType.Interface)] ref DWDocument DWDoc);
    }

    /// <summary>
    /// Has a single member and does not derive from IEnumerable, so it cannot be used with foreach.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Int16)(4288)))]
    [System.Runtime.InteropServices.GuidAttribute("9EBDBB24-6E61-4AB9-A34B-EFE7A1548A78")]
    public interface IDWFavourites
    {
        
        /// <summary>
        /// Same signature and defaults as IDWDocuments.Update but under DispId 2 instead of 6, so
        /// late-bound callers must use the id of the interface they actually hold.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        void Update([In()] SaveFlags Flags = SaveFlags.SaveDefault, [In()] int Sync = -1);
    }

    /// <summary>
    /// Enumeration-only collection: GetEnumerator is its only member, so entries are reached by
    /// iterating, with no lookup, add or remove.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("938BE353-DBF4-4E9B-8AC6-C0449FDE13F2")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Int16)(4288)))]
    public interface IDWFiles : System.Collections.IEnumerable
    {
        
        /// <summary>
        /// Same EnumVARIANT marshaler as the other collections; elements arrive untyped as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        System.Collections.IEnumerator GetEnumerator();
    }
    
    /// <summary>
    /// One node of a level tree. It links down to child levels through get_SubLevels and across to
    /// a DWDocuments collection through get_Documents.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Int16)(4288)))]
    [System.Runtime.InteropServices.GuidAttribute("4807A43B-005B-45A0-AE71-ABF755074057")]
    public interface IDWLevel
    {
        
        /// <summary>
        /// The get_ prefix with SpecialName marks this as the getter of an indexed COM property,
        /// but C# calls it as a method, for example get_SubLevels(2). Index is an int that defaults
        /// to 1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        DWLevels get_SubLevels([In()] int Index = 1);
        
        /// <summary>
        /// Both arguments are optional, so get_Documents() sends an empty Criteria BSTR and
        /// DocumentsFlags.DocsDefault. IDWNote.get_Documents takes only the flags.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        DWDocuments get_Documents([In()] [MarshalAs(UnmanagedType.BStr)] string Criteria = "", [In()] DocumentsFlags Flags = DocumentsFlags.DocsDefault);
        
        /// <summary>
        /// Because PreserveSig is not set, the int returned is the COM method's out-value, not its
        /// HRESULT. HWndOwner is an int that defaults to 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        int Properties([In()] int HWndOwner = 0);
        
        /// <summary>
        /// The BSTR returned by the server is copied into a managed string, and the marshaler then
        /// frees the native BSTR.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        string GetCriteria();
    }
    
    /// <summary>
    /// Collection of DWLevel items, the type returned by IDWLevel.get_SubLevels. Besides
    /// enumeration it offers two int-keyed lookups (LevelID and Find) along with New, Remove and
    /// Add.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Int16)(4288)))]
    [System.Runtime.InteropServices.GuidAttribute("BF1ABB4B-B132-4D1C-803A-7A3C986DA57F")]
    public interface IDWLevels : System.Collections.IEnumerable
    {
        
        /// <summary>
        /// Enumerated through the same EnumVARIANT marshaler; each element is an untyped object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// Looks up by ID, while Find below takes a ViewLevelID. Both return a DWLevel wrapper, but
        /// nothing in these declarations ties the two kinds of id together.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        DWLevel LevelID([In()] int ID);
        
        /// <summary>
        /// As with IDWDocuments.Find, a failed lookup shows up either as null or as a COMException,
        /// depending on the HRESULT.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        DWLevel Find([In()] int ViewLevelID);
        
        /// <summary>
        /// Same shape as IDWDocuments.New: no arguments, with the result typed as DWLevel.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        DWLevel New();
        
        /// <summary>
        /// Same int-by-value shape as IDWDocuments.Remove, with failures raised as exceptions.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((System.Int16)(64)))]
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        void Remove([In()] int lItem);
        
        /// <summary>
        /// ppRec follows the same in-out rule as IDWDocuments.Add, so the caller's variable may be
        /// replaced by the pointer the server returns.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((System.Int16)(64)))]
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        void Add([In()] [Out()] [MarshalAs(UnmanagedType.Interface)] ref DWLevel ppRec);
    }
    
    /// <summary>
    /// One document. Each COM property is declared as a get_ and set_ method pair sharing one
    /// DispId, and each setter takes its new value as the last parameter, after any index, matching
    /// the COM put convention. The remaining members are methods whose arguments are mostly
    /// optional with C# defaults.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Int16)(4288)))]
    [System.Runtime.InteropServices.GuidAttribute("98B523B5-AF6B-4116-BA3B-9F6777ECBDCE")]
    public interface IDWDocument
    {
        
        /// <summary>
        /// Index is a 16-bit short that defaults to 1. RevText, RevDate and RevLong take the same
        /// index, each giving a value of a different type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        string get_RevText([In()] short Index = 1);
        
        /// <summary>
        /// Index is optional but comes before the required pVal. A positional call must supply it,
        /// while a call that names pVal, such as set_RevText(pVal: text), lets Index default to 1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        void set_RevText([In()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(((System.Int16)(1)))] short Index, [In()] [MarshalAs(UnmanagedType.BStr)] string pVal);
        
        /// <summary>
        /// The runtime converts the COM DATE value it receives into a DateTime.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        System.DateTime get_RevDate([In()] short Index = 1);
        
        /// <summary>
        /// Same optional-index-then-value pattern as set_RevText; the DateTime crosses as a COM
        /// DATE.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        void set_RevDate([In()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(((System.Int16)(1)))] short Index, [In()] System.DateTime pVal);
        
        /// <summary>
        /// Returns a 32-bit int for the given revision index, which defaults to 1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        int get_RevLong([In()] short Index = 1);
        
        /// <summary>
        /// Same optional-index-then-value pattern, with an int value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        void set_RevLong([In()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(((System.Int16)(1)))] short Index, [In()] int pVal);
        
        /// <summary>
        /// The getter returns a DWClass interface, but set_Class takes a VARIANT object, so the
        /// value written and the value read back have different declared types.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [System.Runtime.InteropServices.DispIdAttribute(20)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        DWClass get_Class();
        
        /// <summary>
        /// ppVal is sent as a VARIANT, so any object the runtime can wrap in one can be passed.
        /// Reading the property back still goes through the DWClass-typed getter.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(20)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        void set_Class([In()] [MarshalAs(UnmanagedType.Struct)] object ppVal);
        
        /// <summary>
        /// Path and Rendition default to empty BSTRs and Flags to DownloadFlags.DownloadDefault.
        /// The result is a BSTR copied into a managed string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [System.Runtime.InteropServices.DispIdAttribute(26)]
        string Download([In()] [MarshalAs(UnmanagedType.BStr)] string Path = "", [In()] [MarshalAs(UnmanagedType.BStr)] string Rendition = "", [In()] DownloadFlags Flags = DownloadFlags.DownloadDefault);
        
        /// <summary>
        /// Create defaults to true, and in COM interop a bool parameter crosses as a VARIANT_BOOL
        /// by default.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [System.Runtime.InteropServices.DispIdAttribute(27)]
        string TempFolder([In()] bool Create = true);
        
        /// <summary>
        /// Same shape as TempFolder: an optional VARIANT_BOOL Create that defaults to true,
        /// returning a string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [System.Runtime.InteropServices.DispIdAttribute(28)]
        string WorkFolder([In()] bool Create = true);
        
        /// <summary>
        /// Takes no arguments and returns nothing, so success or failure is known only from whether
        /// a COMException is thrown.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(29)]
        void Upload();
        
        /// <summary>
        /// lUserID is an int that defaults to 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(30)]
        void CheckOut([In()] int lUserID = 0);
        
        /// <summary>
        /// No arguments; like the other void methods, it reports failure only by throwing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(31)]
        void CheckIn();
        
        /// <summary>
        /// Property getter returning a VARIANT_BOOL marshalled to bool, with Flags defaulting to
        /// IsDirtyFlags.IsDirtyDefault.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(38)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        bool get_IsDirty([In()] IsDirtyFlags Flags = IsDirtyFlags.IsDirtyDefault);
        
        /// <summary>
        /// Same shape as IDWLevel.Properties but under DispId 39: an int owner handle that defaults
        /// to 0, with an int out-value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(39)]
        int Properties([In()] int HWndOwner = 0);
        
        /// <summary>
        /// Page defaults to 1 here, whereas CreateAdiFile defaults Page to 0, so leaving Page out
        /// sends different values to the two methods.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [System.Runtime.InteropServices.DispIdAttribute(46)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        string get_PageFile([In()] int Page = 1, [In()] DownloadFlags Flags = DownloadFlags.DownloadDefault);
        
        /// <summary>
        /// Page and Flags are optional but come before the required pFileName. Naming pFileName
        /// lets both default to 1 and DownloadFlags.DownloadDefault.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(46)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        void set_PageFile([In()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(1)] int Page, [In()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(DownloadFlags.DownloadDefault)] DownloadFlags Flags, [In()] [MarshalAs(UnmanagedType.BStr)] string pFileName);
        
        /// <summary>
        /// The level is passed [In] only, so unlike IDWLevels.Add nothing is written back to the
        /// caller's reference.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(49)]
        void AddViewLevel([In()] [MarshalAs(UnmanagedType.Interface)] DWLevel DWLevel);
        
        /// <summary>
        /// Flags defaults to RefreshFlags.RefreshCurrent.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(50)]
        void Refresh([In()] RefreshFlags Flags = RefreshFlags.RefreshCurrent);
        
        /// <summary>
        /// All three arguments are optional: Flags defaults to DownloadDefault, Page to 0 and
        /// AddExtraProperties to false.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [System.Runtime.InteropServices.DispIdAttribute(51)]
        string CreateAdiFile([In()] DownloadFlags Flags = DownloadFlags.DownloadDefault, [In()] int Page = 0, [In()] bool AddExtraProperties = false);
        
        /// <summary>
        /// ShortcutPath is the only required argument. IconIndex is a 16-bit short and Type
        /// defaults to FileFlags.FileDefault.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [System.Runtime.InteropServices.DispIdAttribute(52)]
        string CreateShortcut([In()] [MarshalAs(UnmanagedType.BStr)] string ShortcutPath, [In()] [MarshalAs(UnmanagedType.BStr)] string IconFile = "", [In()] short IconIndex = 0, [In()] [MarshalAs(UnmanagedType.BStr)] string Description = "", [In()] FileFlags Type = FileFlags.FileDefault);
        
        /// <summary>
        /// lIndex is required and has no default. The result comes back as a DWLevel interface
        /// wrapper.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [System.Runtime.InteropServices.DispIdAttribute(54)]
        DWLevel GetViewLevel([In()] int lIndex);
        
        /// <summary>
        /// lOtherDocID is a required int. Flags defaults to SaveFlags.SaveDefault, the same default
        /// used by LockDocument and DeleteDocument.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(55)]
        void ShareIndexes([In()] int lOtherDocID, [In()] SaveFlags Flags = SaveFlags.SaveDefault);
        
        /// <summary>
        /// Only optional SaveFlags; calling it with no arguments sends SaveDefault.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(63)]
        void LockDocument([In()] SaveFlags Flags = SaveFlags.SaveDefault);
        
        /// <summary>
        /// Returns a VARIANT that the runtime turns into a managed object whose type follows the
        /// VARIANT's type, for example a BSTR becomes a string and a 32-bit integer becomes an int.
        /// Callers therefore check the type before casting.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [System.Runtime.InteropServices.DispIdAttribute(65)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        object get_FieldValue([In()] [MarshalAs(UnmanagedType.BStr)] string FieldName);
        
        /// <summary>
        /// Unlike the other setters, there is no optional index before the value, so both FieldName
        /// and pVal are always supplied.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(65)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        void set_FieldValue([In()] [MarshalAs(UnmanagedType.BStr)] string FieldName, [In()] [MarshalAs(UnmanagedType.Struct)] object pVal);
        
        /// <summary>
        /// Flags defaults to SaveFlags.SaveDefault, like LockDocument.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(66)]
        void DeleteDocument([In()] SaveFlags Flags = SaveFlags.SaveDefault);
        
        /// <summary>
        /// Flags defaults to GetRenditionFlags.RendOriginal. The result is a DWPages interface
        /// wrapper.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [System.Runtime.InteropServices.DispIdAttribute(70)]
        DWPages GetRendition([In()] GetRenditionFlags Flags = GetRenditionFlags.RendOriginal);
    }
    
    /// <summary>
    /// Shares the AddViewLevel and GetViewLevel pair with IDWDocument but under DispIds 6 and 7
    /// instead of 49 and 54, so late-bound code must not reuse one interface's ids for the other.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Int16)(4288)))]
    [System.Runtime.InteropServices.GuidAttribute("51C1BA0D-4ABB-4157-91EF-58925E892E88")]
    public interface IDWNote
    {
        
        /// <summary>
        /// Takes only Flags, defaulting to DocsDefault, with no Criteria string, unlike
        /// IDWLevel.get_Documents.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        DWDocuments get_Documents([In()] DocumentsFlags Flags = DocumentsFlags.DocsDefault);
        
        /// <summary>
        /// The level is passed [In] only, as an interface pointer, with no write-back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        void AddViewLevel([In()] [MarshalAs(UnmanagedType.Interface)] DWLevel DWLevel);
        
        /// <summary>
        /// lIndex is a required int, and a failed lookup surfaces through the HRESULT as a
        /// COMException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        DWLevel GetViewLevel([In()] int lIndex);
    }
    
    /// <summary>
    /// Collection of DWNote items. Its Initialise member is the only one in these interfaces that
    /// takes a DASSession.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Int16)(4288)))]
    [System.Runtime.InteropServices.GuidAttribute("D49D7DBC-B0F7-4B99-BFB2-8ABFA3DE943A")]
    public interface IDWNotes : System.Collections.IEnumerable
    {
        
        /// <summary>
        /// Same EnumVARIANT marshaler as the other collections; elements arrive as untyped objects.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// No arguments; the result is typed as DWNote.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        DWNote New();
        
        /// <summary>
        /// pSession is passed [In] as an interface pointer, so the session reference the caller
        /// holds is not replaced.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        void Initialise([In()] [MarshalAs(UnmanagedType.Interface)] DASSession pSession);
        
        /// <summary>
        /// Same signature and defaults as IDWDocuments.Update, under the same DispId 6.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        void Update([In()] SaveFlags Flags = SaveFlags.SaveDefault, [In()] int Sync = -1);
        
        /// <summary>
        /// [In, Out] by ref like the other Add methods, so DWNote may refer to a different wrapper
        /// after the call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        void Add([In()] [Out()] [MarshalAs(UnmanagedType.Interface)] ref DWNote DWNote);
    }
}
