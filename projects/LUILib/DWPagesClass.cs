/*
 * Gives managed code a collection of page objects backed by a COM object, with every extern member
 * forwarded by the runtime to the object registered under the class GUID. The class implements
 * both its page-collection interface and IDASDataset. As a result, GetEnumerator, New and Remove
 * each appear twice: once as a public member and once as an explicit IDASDataset implementation.
 * Pages are created with New or Add and enumerated through IEnumVARIANT. Load takes an XML string
 * and Save returns one.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.CustomMarshalers;

namespace LUILib
{
  [ComImport]
  [Guid("A97C9BE6-B0A4-4638-B042-B2E47F8C69FD")]
  [TypeLibType(TypeLibTypeFlags.FCanCreate)]
  [ClassInterface(ClassInterfaceType.None)]
  public partial class DWPagesClass : IDWPages, DWPages, IDASDataset, System.Collections.IEnumerable
  {
    /// <summary>
    /// Dispatch ID -4 is DISPID_NEWENUM, the ID COM clients use to enumerate a collection, so
    /// foreach over this object goes through here. The custom marshaler adapts the returned
    /// IEnumVARIANT to IEnumerator.
    /// </summary>
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof (EnumeratorToEnumVariantMarshaler))]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(-4)]
    public virtual extern System.Collections.IEnumerator GetEnumerator();

    /// <summary>
    /// Returns the new item typed as DWPage. The explicit IDASDataset.New below is a separate
    /// member typed as IDASRecord, so which one runs depends on the reference type used to make the
    /// call.
    /// </summary>
    [return: MarshalAs(UnmanagedType.Interface)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(3)]
    public virtual extern DWPage New();

    /// <summary>
    /// Takes the File string as a BSTR and returns a DWPage; the other Add overload takes an
    /// existing record by reference instead.
    /// </summary>
    [return: MarshalAs(UnmanagedType.Interface)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(4)]
    public virtual extern DWPage Add([In, MarshalAs(UnmanagedType.BStr)] string File);

    /// <summary>
    /// TypeLibFunc 64 is FHidden alone, so unlike the 65-flagged members this one stays callable
    /// from late-bound clients while hidden in browsers.
    /// </summary>
    [TypeLibFunc((short) 64)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(5)]
    public virtual extern void Remove([In] int lItem);

    /// <summary>
    /// Explicit implementation, reachable only through an IDASDataset reference, and it carries no
    /// dispatch ID of its own.
    /// </summary>
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof (EnumeratorToEnumVariantMarshaler))]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    extern System.Collections.IEnumerator IDASDataset.GetEnumerator();

    /// <summary>
    /// Takes an already built XMLTree interface rather than the XML string that Load accepts.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    public virtual extern void LoadXMLTree([In, MarshalAs(UnmanagedType.Interface)] XMLTree XMLTree);

    /// <summary>
    /// Looks up the item by integer ID and returns it typed as IDASRecord, so a cast is needed to
    /// reach the page members.
    /// </summary>
    [return: MarshalAs(UnmanagedType.Interface)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    public virtual extern IDASRecord Find([In] int ID);

    /// <summary>
    /// pDWObject defaults to null, which crosses as a null interface pointer.
    /// </summary>
    [TypeLibFunc((short) 65)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    public virtual extern void NewLevel([In, MarshalAs(UnmanagedType.Interface)] XMLTree pLevelTree, [In, MarshalAs(UnmanagedType.Interface)] IDWDataObject pDWObject = null);

    [return: MarshalAs(UnmanagedType.Interface)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    extern IDASRecord IDASDataset.New();

    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    extern void IDASDataset.Remove([In] int lItem);

    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    public virtual extern void Load([In, MarshalAs(UnmanagedType.BStr)] string XML);

    /// <summary>
    /// All three parameters are optional. PostFormData is an in/out VARIANT, so whatever the callee
    /// writes into it replaces the caller's object.
    /// </summary>
    [return: MarshalAs(UnmanagedType.BStr)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    public virtual extern string Save([In, Optional, DefaultParameterValue(SaveFlags.SaveDefault)] SaveFlags Flags, [In, Optional, DefaultParameterValue(0)] int Item, [In, Out, MarshalAs(UnmanagedType.Struct), Optional] ref object PostFormData);

    /// <summary>
    /// Flags and ppPostFormData are in/out, so the call can change the caller's flags and replace
    /// the post-form-data object the caller holds.
    /// </summary>
    [TypeLibFunc((short) 65)]
    [return: MarshalAs(UnmanagedType.BStr)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    public virtual extern string SaveXmlLevel([In, Out] ref SaveFlags Flags, [In, MarshalAs(UnmanagedType.BStr)] string sNewLine, [In] short nIndent, [In, Out, MarshalAs(UnmanagedType.Interface)] ref PostFormData ppPostFormData, [In] int Item);

    /// <summary>
    /// Every argument is optional. An omitted Flags sends SaveDefault and an omitted Item sends 0,
    /// matching Save's defaults for the same two parameters.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    public virtual extern void Update([In, MarshalAs(UnmanagedType.BStr)] string Command = "", [In] SaveFlags Flags = SaveFlags.SaveDefault, [In] int Item = 0, [In] int Sync = -1, [In, MarshalAs(UnmanagedType.BStr)] string PreQuery = "");

    [TypeLibFunc((short) 65)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    public virtual extern void PostUpdateCheck([In, MarshalAs(UnmanagedType.Interface)] XMLTree pXML, [In] int Item);

    /// <summary>
    /// Sync uses Optional and DefaultParameterValue rather than a C# default, but callers who omit
    /// it still send -1.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    public virtual extern void Refresh([In, Optional, DefaultParameterValue(-1)] int Sync);

    /// <summary>
    /// pRec is passed in/out, so after the call the caller's variable may point to a different
    /// record than the one passed in.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    public virtual extern void Add([In, Out, MarshalAs(UnmanagedType.Interface)] ref IDASRecord pRec);

    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    public virtual extern void Reset();

    /// <summary>
    /// As on the page class, these five members carry TypeLibFunc 65 and take the same arguments as
    /// their page-class counterparts.
    /// </summary>
    [TypeLibFunc((short) 65)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    public virtual extern void AddChildRef([In] uint nChildren, [In] uint nRefs);

    [TypeLibFunc((short) 65)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    public virtual extern void RemoveChildRef([In] uint nChildren, [In] uint nRefs);

    [TypeLibFunc((short) 65)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    public virtual extern void Cleanup([In] uint bDoTopLevel);

    [TypeLibFunc((short) 65)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    public virtual extern void ReleaseNoDelete();

    [TypeLibFunc((short) 65)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    public virtual extern void GetRef();

    /// <summary>
    /// Returns the copy typed as IDASDataset, so callers need a cast to reach the page-collection
    /// members.
    /// </summary>
    [return: MarshalAs(UnmanagedType.Interface)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    public virtual extern IDASDataset Copy();

    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    public virtual extern void Attach([In, MarshalAs(UnmanagedType.Interface)] IDASRecord pVal);

    /// <summary>
    /// lastRecord is in/out, so the callee can overwrite the caller's value before the call
    /// returns.
    /// </summary>
    [TypeLibFunc((short) 65)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    public virtual extern void PostUpdateRecord([In, MarshalAs(UnmanagedType.Interface)] XMLTree pXML, [In, Out] ref int lastRecord);
  }
}
