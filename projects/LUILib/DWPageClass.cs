/*
 * Gives managed code a single page record backed by a COM object. Every method is an extern stub:
 * the runtime forwards each call through COM to the object registered under the class GUID.
 * Strings cross as BSTR and object values as VARIANT. The file getters and setters take a
 * FileFlags argument, which acts as the index of a COM indexed property. The page members carry
 * dispatch IDs for late-bound callers, while the field and record members after GetEnumerator have
 * none.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.CustomMarshalers;

namespace LUILib
{
  [ComImport]
  [ClassInterface(ClassInterfaceType.None)]
  [Guid("3E67B956-EB44-4655-92F0-4A4562AA5329")]
  [TypeLibType(TypeLibTypeFlags.FCanCreate)]
  public partial class DWPageClass : IDWPage, DWPage, IDASRecord
  {
    /// <summary>
    /// Getter half of an indexed property. It shares dispatch ID 6 with set_FileName below, which
    /// is how COM pairs the two accessors, and the FileFlags argument is the index, sent as
    /// FileDefault when omitted.
    /// </summary>
    [return: MarshalAs(UnmanagedType.BStr)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(6)]
    public virtual extern string get_FileName([In] FileFlags Type = FileFlags.FileDefault);

    /// <summary>
    /// Setter for the same indexed property. The optional index comes before the required value, so
    /// C# cannot give it an in-line default; Optional and DefaultParameterValue supply FileDefault
    /// instead.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(6)]
    public virtual extern void set_FileName([Optional, DefaultParameterValue(FileFlags.FileDefault), In] FileFlags Type, [In, MarshalAs(UnmanagedType.BStr)] string pVal);

    /// <summary>
    /// FileSize, DateModified, CheckSum and IsNew each take the same FileFlags index as FileName,
    /// so every one can be read for a chosen flag value. Here the result crosses as a 32-bit int.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(7)]
    public virtual extern int get_FileSize([In] FileFlags Type = FileFlags.FileDefault);

    /// <summary>
    /// The COM DATE value is converted to a managed DateTime by the marshaler.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(8)]
    public virtual extern DateTime get_DateModified([In] FileFlags Type = FileFlags.FileDefault);

    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(9)]
    public virtual extern int get_CheckSum([In] FileFlags Type = FileFlags.FileDefault);

    /// <summary>
    /// The COM boolean result arrives as a managed bool.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(10)]
    public virtual extern bool get_IsNew([In] FileFlags Type = FileFlags.FileDefault);

    /// <summary>
    /// All four arguments are optional, and the defaults in the signature are what COM receives
    /// when a caller leaves them out. The returned BSTR comes back as a managed string.
    /// </summary>
    [return: MarshalAs(UnmanagedType.BStr)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(12)]
    public virtual extern string Download([In, MarshalAs(UnmanagedType.BStr)] string Path = "", [In, MarshalAs(UnmanagedType.BStr)] string Rendition = "", [In] DownloadFlags Flags = DownloadFlags.DownloadDefault, [In] int Sync = -1);

    /// <summary>
    /// The encoding name defaults to "base64" when omitted, and the result comes back as a BSTR
    /// string.
    /// </summary>
    [return: MarshalAs(UnmanagedType.BStr)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(13)]
    public virtual extern string Encode([In, MarshalAs(UnmanagedType.BStr)] string Type = "base64");

    /// <summary>
    /// Sync defaults to -1, as in Download, so callers that omit it send the same value to both
    /// methods.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(14)]
    public virtual extern void Upload([In] int Sync = -1);

    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(18)]
    public virtual extern void UpdatePropertiesFromLocal([In] bool UpdateName = false);

    /// <summary>
    /// Only ShortcutFile is required. IconIndex crosses as a 16-bit short, and Type takes the same
    /// FileFlags index as the file properties.
    /// </summary>
    [return: MarshalAs(UnmanagedType.BStr)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(19)]
    public virtual extern string CreateShortcut([In, MarshalAs(UnmanagedType.BStr)] string ShortcutFile, [In, MarshalAs(UnmanagedType.BStr)] string IconFile = "", [In] short IconIndex = 0, [In, MarshalAs(UnmanagedType.BStr)] string Description = "", [In] FileFlags Type = FileFlags.FileDefault);

    /// <summary>
    /// Returns a VARIANT, so the managed result can be any boxed type or null, and callers must
    /// cast it.
    /// </summary>
    [return: MarshalAs(UnmanagedType.Struct)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(20)]
    public virtual extern object get_DocumentField([In, MarshalAs(UnmanagedType.BStr)] string sName);

    /// <summary>
    /// The custom marshaler wraps the IEnumVARIANT that the COM object returns in a managed
    /// IEnumerator, so each MoveNext pulls the next VARIANT across the boundary.
    /// </summary>
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof (EnumeratorToEnumVariantMarshaler))]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    public virtual extern System.Collections.IEnumerator GetEnumerator();

    /// <summary>
    /// Index is a VARIANT, so any boxed value, such as an int or a string, can be passed; ppItem
    /// goes across as an interface pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    public virtual extern void set_Field([In, MarshalAs(UnmanagedType.Struct)] object Index, [In, MarshalAs(UnmanagedType.Interface)] DASField ppItem);

    /// <summary>
    /// Untyped field read returning a VARIANT. The Long, String, Bool and Date getters that follow
    /// take the same name but return the value already marshaled to int, string, bool or DateTime.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [return: MarshalAs(UnmanagedType.Struct)]
    public virtual extern object get_FieldValue([In, MarshalAs(UnmanagedType.BStr)] string Name);

    /// <summary>
    /// The boxed managed type of pVal decides the VARIANT type that COM receives; for example, an
    /// int goes across as a 32-bit integer variant.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    public virtual extern void set_FieldValue([In, MarshalAs(UnmanagedType.BStr)] string Name, [In, MarshalAs(UnmanagedType.Struct)] object pVal);

    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    public virtual extern int get_FieldValueLong([In, MarshalAs(UnmanagedType.BStr)] string Name);

    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [return: MarshalAs(UnmanagedType.BStr)]
    public virtual extern string get_FieldValueString([In, MarshalAs(UnmanagedType.BStr)] string Name);

    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    public virtual extern bool get_FieldValueBool([In, MarshalAs(UnmanagedType.BStr)] string Name);

    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    public virtual extern DateTime get_FieldValueDate([In, MarshalAs(UnmanagedType.BStr)] string Name);

    /// <summary>
    /// TypeLibFunc 65 combines FRestricted and FHidden, so this member is hidden from type library
    /// browsers and cannot be called from late-bound scripting. The same flag marks InsertField and
    /// the reference members below.
    /// </summary>
    [TypeLibFunc((short) 65)]
    [return: MarshalAs(UnmanagedType.Interface)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    public virtual extern DASField GetFieldFromDefinition([In, MarshalAs(UnmanagedType.Interface)] DASFieldDef Definition);

    [TypeLibFunc((short) 65)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    public virtual extern void InsertField([In, MarshalAs(UnmanagedType.BStr)] string sName, [In, MarshalAs(UnmanagedType.Interface)] DASField Field);

    [return: MarshalAs(UnmanagedType.Interface)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    public virtual extern DASField get_DisplayField([In] int Index);

    /// <summary>
    /// Both counts cross as unsigned 32-bit values, and RemoveChildRef below takes the same pair of
    /// arguments.
    /// </summary>
    [TypeLibFunc((short) 65)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    public virtual extern void AddChildRef([In] uint nChildren, [In] uint nRefs);

    [TypeLibFunc((short) 65)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    public virtual extern void RemoveChildRef([In] uint nChildren, [In] uint nRefs);

    /// <summary>
    /// bDoTopLevel is an unsigned integer rather than a bool, so callers pass 0 or a nonzero value
    /// instead of true or false.
    /// </summary>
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
    /// Returns the copy typed as IDASRecord, not DWPage, so callers need a cast to reach the page
    /// members.
    /// </summary>
    [return: MarshalAs(UnmanagedType.Interface)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    public virtual extern IDASRecord Copy();
  }
}
