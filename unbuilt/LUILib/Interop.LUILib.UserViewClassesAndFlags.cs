/*
 * Declares managed wrappers for four creatable COM classes and five enums of flag and command
 * values passed to their methods. Code creates an instance with new, and the runtime turns that
 * into creation of the COM object registered under the class Guid. Every method is an extern
 * InternalCall, so each call goes straight to the COM object through one of the implemented
 * interfaces, with strings marshaled as BSTRs and collections returned through an IEnumVARIANT
 * adapter. No state is kept on the managed side. DWUsersClass and DWViewClass implement the same
 * IDASDataset members, so code written against IDASDataset can drive either one.
 */
namespace LUILib
{
  using System.Collections;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  
  #pragma warning disable 1591
  
  /// <summary>
  /// ComImport with no class interface means there is no managed body: each extern member below is
  /// routed by the runtime to the matching slot of one of the listed interfaces.
  /// </summary>
  [ComImport]
  [ClassInterface(ClassInterfaceType.None)]
  [Guid("B8BB7340-8ECE-4C1B-82A6-9998E444E294")]
  [TypeLibType(TypeLibTypeFlags.FCanCreate)]
  public class DWUsersClass : IDWUsers, DWUsers, IDASDataset, IEnumerable
  {
    /// <summary>
    /// DispId -4 is the standard DISPID_NEWENUM, so foreach and late-bound callers reach the same
    /// enumerator, and the custom marshaler wraps the returned IEnumVARIANT as an IEnumerator.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [DispId(-4)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    public virtual extern IEnumerator GetEnumerator();
    /// <summary>
    /// Explicit IDASDataset implementation with the same marshaler, so enumerating through an
    /// IDASDataset reference also yields a managed IEnumerator rather than a raw COM pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    extern IEnumerator IDASDataset.GetEnumerator();
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    public virtual extern void LoadXMLTree([In, MarshalAs(UnmanagedType.Interface)] XMLTree XMLTree);
    /// <summary>
    /// Takes an int ID and returns the matching record through the IDASRecord interface.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern IDASRecord Find([In] int ID);
    /// <summary>
    /// Restricted and hidden, so type-library browsers and scripting clients don't list it;
    /// pDWObject may be omitted.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
    public virtual extern void NewLevel([In, MarshalAs(UnmanagedType.Interface)] XMLTree pLevelTree, [In, Optional, MarshalAs(UnmanagedType.Interface)] IDWDataObject pDWObject);
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern IDASRecord New();
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    public virtual extern void Remove([In] int lItem);
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    public virtual extern void Load([In, MarshalAs(UnmanagedType.BStr)] string XML);
    /// <summary>
    /// Flags and Item may be omitted and then take SaveDefault and 0. PostFormData travels as a
    /// VARIANT in both directions, so whatever the COM side writes into it is visible to the caller
    /// afterwards.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [return: MarshalAs(UnmanagedType.BStr)]
    public virtual extern string Save([In, Optional, DefaultParameterValue(SaveFlags.SaveDefault)] SaveFlags Flags, [In, Optional, DefaultParameterValue(0)] int Item, [In, Out, Optional, MarshalAs(UnmanagedType.Struct)] ref object PostFormData);
    /// <summary>
    /// Flags and ppPostFormData are in/out, so both may hold different values after the call, while
    /// sNewLine and nIndent are only passed in.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
    [return: MarshalAs(UnmanagedType.BStr)]
    public virtual extern string SaveXmlLevel([In, Out] ref SaveFlags Flags, [In, MarshalAs(UnmanagedType.BStr)] string sNewLine, [In] short nIndent, [In, Out, MarshalAs(UnmanagedType.Interface)] ref PostFormData ppPostFormData, [In] int Item);
    /// <summary>
    /// C# defaults fill every argument, so Update() sends an empty Command and PreQuery,
    /// SaveDefault, Item 0 and Sync -1.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    public virtual extern void Update([In, MarshalAs(UnmanagedType.BStr)] string Command = "", [In] SaveFlags Flags = SaveFlags.SaveDefault, [In] int Item = 0, [In] int Sync = -1, [In, MarshalAs(UnmanagedType.BStr)] string PreQuery = "");
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
    public virtual extern void PostUpdateCheck([In, MarshalAs(UnmanagedType.Interface)] XMLTree pXML, [In] int Item);
    /// <summary>
    /// Sync defaults to -1, the same default both Update overloads use.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    public virtual extern void Refresh([In] int Sync = -1);
    /// <summary>
    /// pRec is in/out: after the call the caller's variable holds whatever reference the COM side
    /// left in it, which may be a different object from the one passed.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    public virtual extern void Add([In, Out, MarshalAs(UnmanagedType.Interface)] ref IDASRecord pRec);
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    public virtual extern void Reset();
    /// <summary>
    /// AddChildRef and RemoveChildRef take unsigned counts, so a negative int can't be passed
    /// without an explicit cast.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
    public virtual extern void AddChildRef([In] uint nChildren, [In] uint nRefs);
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
    public virtual extern void RemoveChildRef([In] uint nChildren, [In] uint nRefs);
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
    public virtual extern void Cleanup([In] uint bDoTopLevel);
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
    public virtual extern void ReleaseNoDelete();
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
    public virtual extern void GetRef();
    /// <summary>
    /// The copy comes back only as an IDASDataset reference, not as DWUsersClass.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern IDASDataset Copy();
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    public virtual extern void Attach([In, MarshalAs(UnmanagedType.Interface)] IDASRecord pVal);
    /// <summary>
    /// lastRecord is in/out, so the caller's variable is overwritten with the value the COM side
    /// returns.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
    public virtual extern void PostUpdateRecord([In, MarshalAs(UnmanagedType.Interface)] XMLTree pXML, [In, Out] ref int lastRecord);
  }
  
  /// <summary>
  /// Same creation and call routing as DWUsersClass under its own Guid, with the IDWView members
  /// declared first.
  /// </summary>
  [ComImport]
  [TypeLibType(TypeLibTypeFlags.FCanCreate)]
  [Guid("7DA13B4A-24E2-4A87-B8E3-C97168C00B44")]
  [ClassInterface(ClassInterfaceType.None)]
  public class DWViewClass : IDWView, DWView, IDASDataset, IEnumerable
  {
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [DispId(-4)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    public virtual extern IEnumerator GetEnumerator();
    /// <summary>
    /// View-level Update whose Flags default to SaveNoSubLevels rather than SaveDefault. A call
    /// whose first argument is a SaveFlags binds here; one whose first argument is a string binds
    /// to the five-parameter Update below.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [DispId(6)]
    public virtual extern void Update([In] SaveFlags Flags = SaveFlags.SaveNoSubLevels, [In] int Sync = -1, [In, MarshalAs(UnmanagedType.BStr)] string PreQuery = "");
    /// <summary>
    /// This public New returns DWLevel, while the IDASDataset version returning IDASRecord is
    /// implemented explicitly below. Which one runs depends on the static type of the reference
    /// used for the call.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [DispId(9)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern DWLevel New();
    /// <summary>
    /// Hidden public Remove under DispId 10. IDASDataset.Remove is declared separately below, so a
    /// call through the class and a call through IDASDataset reach different interface slots.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [TypeLibFunc(TypeLibFuncFlags.FHidden)]
    [DispId(10)]
    public virtual extern void Remove([In] int lItem);
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    extern IEnumerator IDASDataset.GetEnumerator();
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    public virtual extern void LoadXMLTree([In, MarshalAs(UnmanagedType.Interface)] XMLTree XMLTree);
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern IDASRecord Find([In] int ID);
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
    public virtual extern void NewLevel([In, MarshalAs(UnmanagedType.Interface)] XMLTree pLevelTree, [In, Optional, MarshalAs(UnmanagedType.Interface)] IDWDataObject pDWObject);
    /// <summary>
    /// Reached only through an IDASDataset reference and returns IDASRecord instead of DWLevel.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [return: MarshalAs(UnmanagedType.Interface)]
    extern IDASRecord IDASDataset.New();
    /// <summary>
    /// Same signature as the public Remove but bound to the IDASDataset slot.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    extern void IDASDataset.Remove([In] int lItem);
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    public virtual extern void Load([In, MarshalAs(UnmanagedType.BStr)] string XML);
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [return: MarshalAs(UnmanagedType.BStr)]
    public virtual extern string Save([In, Optional, DefaultParameterValue(SaveFlags.SaveDefault)] SaveFlags Flags, [In, Optional, DefaultParameterValue(0)] int Item, [In, Out, Optional, MarshalAs(UnmanagedType.Struct)] ref object PostFormData);
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
    [return: MarshalAs(UnmanagedType.BStr)]
    public virtual extern string SaveXmlLevel([In, Out] ref SaveFlags Flags, [In, MarshalAs(UnmanagedType.BStr)] string sNewLine, [In] short nIndent, [In, Out, MarshalAs(UnmanagedType.Interface)] ref PostFormData ppPostFormData, [In] int Item);
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    public virtual extern void Update([In, MarshalAs(UnmanagedType.BStr)] string Command = "", [In] SaveFlags Flags = SaveFlags.SaveDefault, [In] int Item = 0, [In] int Sync = -1, [In, MarshalAs(UnmanagedType.BStr)] string PreQuery = "");
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
    public virtual extern void PostUpdateCheck([In, MarshalAs(UnmanagedType.Interface)] XMLTree pXML, [In] int Item);
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    public virtual extern void Refresh([In] int Sync = -1);
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    public virtual extern void Add([In, Out, MarshalAs(UnmanagedType.Interface)] ref IDASRecord pRec);
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    public virtual extern void Reset();
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
    public virtual extern void AddChildRef([In] uint nChildren, [In] uint nRefs);
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
    public virtual extern void RemoveChildRef([In] uint nChildren, [In] uint nRefs);
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
    public virtual extern void Cleanup([In] uint bDoTopLevel);
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
    public virtual extern void ReleaseNoDelete();
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
    public virtual extern void GetRef();
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern IDASDataset Copy();
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    public virtual extern void Attach([In, MarshalAs(UnmanagedType.Interface)] IDASRecord pVal);
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
    public virtual extern void PostUpdateRecord([In, MarshalAs(UnmanagedType.Interface)] XMLTree pXML, [In, Out] ref int lastRecord);
  }
  
  /// <summary>
  /// Creatable COM class with no enumerator. Its entries are read one index at a time through the
  /// get_ methods below.
  /// </summary>
  [ComImport]
  [TypeLibType(TypeLibTypeFlags.FCanCreate)]
  [ClassInterface(ClassInterfaceType.None)]
  [Guid("3E7C8C51-2C9B-4C06-B027-4AEC8EBD7F41")]
  public class DWViewListClass : IDWViewList, DWViewList
  {
    /// <summary>
    /// SpecialName marks this as the getter of an indexed COM property, which C# can't declare, so
    /// it appears as a method that takes Index and returns the BSTR as a string.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [SpecialName]
    [DispId(2)]
    [return: MarshalAs(UnmanagedType.BStr)]
    public virtual extern string get_Name([In] int Index);
    /// <summary>
    /// Takes a DASSession interface and returns an int produced by the COM side.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [DispId(3)]
    public virtual extern int Retrieve([In, MarshalAs(UnmanagedType.Interface)] DASSession pSession);
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [SpecialName]
    [DispId(4)]
    [return: MarshalAs(UnmanagedType.BStr)]
    public virtual extern string get_Display([In] int Index);
    /// <summary>
    /// Retrieve with an extra bAll argument that defaults to false when it is omitted.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [DispId(5)]
    public virtual extern int Retrieve2([In, MarshalAs(UnmanagedType.Interface)] DASSession pSession, [In] bool bAll = false);
    /// <summary>
    /// get_IndexNo and get_ViewNo follow the same indexed-getter pattern as get_Name but return
    /// int.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [SpecialName]
    [DispId(6)]
    public virtual extern int get_IndexNo([In] int Index);
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [SpecialName]
    [DispId(7)]
    public virtual extern int get_ViewNo([In] int Index);
  }
  
  /// <summary>
  /// Creatable collection that is enumerated under DispId -4 like the dataset classes, with Add
  /// taking a DWView interface and Remove taking an int Item.
  /// </summary>
  [ComImport]
  [Guid("6FB33D93-04AA-47AC-A8C8-DDDFB0FEA767")]
  [ClassInterface(ClassInterfaceType.None)]
  [TypeLibType(TypeLibTypeFlags.FCanCreate)]
  public class DWViewsClass : IDWViews, DWViews, IEnumerable
  {
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [DispId(-4)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    public virtual extern IEnumerator GetEnumerator();
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [DispId(2)]
    public virtual extern void Add([In, MarshalAs(UnmanagedType.Interface)] DWView DWView);
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [DispId(3)]
    public virtual extern void Remove([In] int Item);
  }
  
  /// <summary>
  /// Bit values meant to be OR-ed together. The enum has no Flags attribute, so ToString on an
  /// undefined combination prints a number instead of member names.
  /// </summary>
  [Guid("3690ECDB-AADF-4F8A-A5A4-53AB9E9BD9F7")]
  public enum DownloadFlags
  {
    /// <summary>
    /// Zero, so OR-ing it changes nothing and (x &amp; DownloadDefault) is always 0; only an
    /// equality test detects it.
    /// </summary>
    DownloadDefault = 0,
    DownloadPathContainsName = 1,
    DownloadNameIsID = 2,
    DownloadNameAppendID = 4,
    DownloadGetFullNameOnly = 8,
    DownloadOverwrite = 16,
    DownloadMoveExisting = 32,
    DownloadCopyExisting = 64,
    /// <summary>
    /// 96 is DownloadMoveExisting | DownloadCopyExisting (32 + 64). (x &amp; DownloadCheckExisting)
    /// != 0 is therefore true when either bit is set, while x == DownloadCheckExisting needs both.
    /// </summary>
    DownloadCheckExisting = 96,
    DownloadNoBackup = 256,
    DownloadNoValidateUI = 512,
    DownloadNoAdiFile = 1024,
    DownloadNoDefaultExt = 2048,
    DownloadUseUploadStats = 4096,
    DownloadSingleBackup = 8192,
    /// <summary>
    /// 268435456 is 0x10000000, bit 28, far above the other members.
    /// </summary>
    DownloadAsync = 268435456,
  }
  
  /// <summary>
  /// Values 0 to 5 are consecutive codes rather than bits, and ShortcutDocSetID sits at 256, above
  /// them.
  /// </summary>
  [Guid("3690ECE0-AADF-4F8A-A5A4-53AB9E9BD9F7")]
  public enum FileFlags
  {
    FileDefault = 0,
    FileDataWorks = 1,
    FileLocal = 2,
    /// <summary>
    /// 3 equals FileDataWorks | FileLocal numerically, so a bit test for either of those is also
    /// true for FileDataWorksCache.
    /// </summary>
    FileDataWorksCache = 3,
    FileIgnore = 4,
    FileTemp = 5,
    /// <summary>
    /// 256 leaves the low byte free: for 258, (x &amp; 255) gives 2, FileLocal, and (x &amp; 256)
    /// gives this bit.
    /// </summary>
    ShortcutDocSetID = 256,
  }
  
  /// <summary>
  /// Consecutive command codes 0 to 10, so OR-ing two produces another member: MonStart | MonStop
  /// is 3, MonIsStarted.
  /// </summary>
  [Guid("3690ECE7-AADF-4F8A-A5A4-53AB9E9BD9F7")]
  public enum FileMonitorCmds
  {
    MonDefault = 0,
    MonStart = 1,
    MonStop = 2,
    MonIsStarted = 3,
    MonIgnoreFile = 4,
    MonResumeFile = 5,
    MonIsIgnoreFile = 6,
    MonDelayUpload = 7,
    MonWaitUpload = 8,
    MonIsPending = 9,
    MonCancelPending = 10,
  }
  
  /// <summary>
  /// Bit values 1, 4 and 16, so DocsDrilldown | DocsNewSearch is 17.
  /// </summary>
  [Guid("3690ECDC-AADF-4F8A-A5A4-53AB9E9BD9F7")]
  public enum DocumentsFlags
  {
    DocsDefault = 0,
    DocsDrilldown = 1,
    DocsNoLimit = 4,
    DocsNewSearch = 16,
  }
  
  /// <summary>
  /// Two groups share low bits. DlgSelectIndex and DlgLogonNoSessionNew are both 1, and
  /// DlgSelectDocument and DlgLogonNoSessionSelect are both 2, so the number alone can't tell which
  /// member was meant, and Enum.GetName on 1 or 2 may return either name.
  /// </summary>
  [Guid("3690ECD8-AADF-4F8A-A5A4-53AB9E9BD9F7")]
  public enum DlgFlags
  {
    DlgDefault = 0,
    DlgLogonNoSessionNew = 1,
    DlgLogonNoSessionSelect = 2,
    DlgLogonNoUserCheck = 4,
    DlgLogonNoNewOnZero = 16,
    DlgSelectIndex = 1,
    DlgSelectDocument = 2,
    /// <summary>
    /// DlgSelectAutoSearch through DlgSelectShowRecent occupy 256 to 2048, clear of the shared low
    /// bits.
    /// </summary>
    DlgSelectAutoSearch = 256,
    DlgSelectNoViewChange = 512,
    DlgSelectNoFilter = 1024,
    DlgSelectShowRecent = 2048,
    /// <summary>
    /// 65536 and 131072 are 0x10000 and 0x20000, bits 16 and 17.
    /// </summary>
    DlgTopMost = 65536,
    DlgNoCancelException = 131072,
    /// <summary>
    /// 268435456 is 0x10000000, the same bit that DownloadAsync uses.
    /// </summary>
    DlgDebug = 268435456,
  }
}
