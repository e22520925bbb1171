/*
 * Declares COM interop types for a native batch-data component, so .NET code can call its
 * field-attribute, report-info and temp-record objects and their collections. Each element
 * interface exposes properties as get_/set_ method pairs. Each collection interface adds, counts,
 * looks up, enumerates and removes elements, and hands back typed element interfaces. The runtime
 * builds the call proxies from these declarations, so signatures, attributes and declaration order
 * are the whole contract. The enums and the delegate give callers typed values for arguments and
 * for the tree-view handler's single callback.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Eltelix.PIA.RE7.BatchData
{
    /// <summary>
    /// Field-level attribute element. Because this ComImport interface sets no InterfaceType, calls
    /// bind through the vtable in declaration order, so reordering, inserting or removing members
    /// would make every later call reach the wrong native slot.
    /// </summary>
    [ComImport, Guid("B9919F81-D3D1-11D5-A70C-00B0D029A7D3"), TypeLibType((short)0x10d0)]
    public interface _CFieldAttribElement
    {
        /// <summary>
        /// Each property is split into a setter and a getter that share one DispId, which marks
        /// them as the put and get halves of the same COM property. Setters take the value by ref,
        /// so the native side receives a pointer and may write back into the caller's variable.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6802000e)]
        void set_eFormat([In, Out] ref Eltelix.PIA.RE7.BBInterfaces.EFormatDescriptors p0);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6802000e)]
        Eltelix.PIA.RE7.BBInterfaces.EFormatDescriptors get_eFormat();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6802000d)]
        void set_bRequired([In, Out] ref bool p0);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6802000d)]
        bool get_bRequired();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6802000c)]
        void set_bLookUp([In, Out] ref bool p0);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6802000c)]
        bool get_bLookUp();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6802000b)]
        void set_lMaxLength([In, Out] ref int p0);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6802000b)]
        int get_lMaxLength();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6802000a)]
        void set_lTableNumber([In, Out] ref int p0);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6802000a)]
        int get_lTableNumber();
        /// <summary>
        /// The value crosses the boundary as the enum's underlying integer, so the native side sees
        /// whatever number the caller's bbMetaObjects value holds.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68020009)]
        void set_lMetaObjectID([In, Out] ref Eltelix.PIA.RE7.BBInterfaces.bbMetaObjects p0);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68020009)]
        Eltelix.PIA.RE7.BBInterfaces.bbMetaObjects get_lMetaObjectID();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68020008)]
        void set_lFieldNumber([In, Out] ref int p0);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68020008)]
        int get_lFieldNumber();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68020007)]
        void set_lObjectID([In, Out] ref int p0);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68020007)]
        int get_lObjectID();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68020006)]
        void set_lObjectSequence([In, Out] ref int p0);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68020006)]
        int get_lObjectSequence();
        /// <summary>
        /// BStr marshalling turns the .NET string into a COM BSTR on the way in and back into a
        /// managed string on the way out.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68020005)]
        void set_sFieldName([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68020005)]
        string get_sFieldName();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68020004)]
        void set_lColWidth([In, Out] ref int p0);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68020004)]
        int get_lColWidth();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68020003)]
        void set_bColHidden([In, Out] ref bool p0);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68020003)]
        bool get_bColHidden();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68020002)]
        void set_lBatchFieldsID([In, Out] ref int p0);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68020002)]
        int get_lBatchFieldsID();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68020001)]
        void set_lSequence([In, Out] ref int p0);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68020001)]
        int get_lSequence();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68020000)]
        void set_sDefaultValue([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68020000)]
        string get_sDefaultValue();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68020021)]
        void set_bUserLookup([In, Out] ref bool p0);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68020021)]
        bool get_bUserLookup();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68020020)]
        void set_lUserTableNumber([In, Out] ref int p0);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68020020)]
        int get_lUserTableNumber();
    }

    /// <summary>
    /// Collection of field-attribute elements. DefaultMember("Item") together with DispId(0) on
    /// Item makes Item the default member for late-bound callers.
    /// </summary>
    [ComImport, Guid("1CED8610-4D14-11D4-80B5-00B0D0119B1C"), DefaultMember("Item"), TypeLibType((short)0x10d0)]
    public interface _CFieldAttribElements : System.Collections.IEnumerable
    {
        /// <summary>
        /// Returns the new element as a CFieldAttribElement interface pointer, which the caller
        /// then fills through its setters.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020000)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Eltelix.PIA.RE7.BatchData.CFieldAttribElement Add();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020002)]
        int Count();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020004)]
        bool IsMember([In] int lIndex);
        /// <summary>
        /// The argument is marshalled as a VARIANT, so whatever boxed type the caller passes
        /// reaches the native side unchanged in kind.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Eltelix.PIA.RE7.BatchData.CFieldAttribElement Item([In, MarshalAs(UnmanagedType.Struct)] object vIndex);
        /// <summary>
        /// The custom marshaler wraps the native IEnumVARIANT in a .NET IEnumerator, so foreach
        /// works. DispId -4 is the standard COM new-enum id, and "new" hides the IEnumerable member
        /// with this COM-backed one.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short)0x40), DispId(-4)]
        new System.Collections.IEnumerator GetEnumerator();
        /// <summary>
        /// Like Item, the argument goes over as a VARIANT, so the native side decides how to read
        /// it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020005)]
        void Remove([In, MarshalAs(UnmanagedType.Struct)] object vFieldAttribOrID);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020006)]
        void RemoveAll();
        /// <summary>
        /// The result comes back as a VARIANT boxed into object, so callers must check its runtime
        /// type before using it.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020007)]
        object UpdateKey([In, MarshalAs(UnmanagedType.BStr)] string sOldKey, [In, MarshalAs(UnmanagedType.BStr)] string sNewKey);
    }

    /// <summary>
    /// Report-info collection. Unlike the other collections it declares no DefaultMember, and its
    /// Item uses a nonzero DispId, so it has no default member for late-bound callers.
    /// </summary>
    [ComImport, Guid("1CED8648-4D14-11D4-80B5-00B0D0119B1C"), TypeLibType((short)0x10d0)]
    public interface _CPreTransReportInfos : System.Collections.IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020005)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Eltelix.PIA.RE7.BatchData.CPreTransReportInfo Add();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020006)]
        int Count();
        /// <summary>
        /// The session context is passed by ref as an interface pointer, so the native side may
        /// replace the caller's reference.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020008)]
        void Init([In, Out, MarshalAs(UnmanagedType.Interface)] ref Eltelix.PIA.RE7.BBInterfaces.IBBSessionContext oSessionContext);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020009)]
        bool IsMember([In] int lEFTGenerateReportInfoId);
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000a)]
        Eltelix.PIA.RE7.BatchData.CPreTransReportInfo Item([In, MarshalAs(UnmanagedType.Struct)] object vIndex);
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4)]
        new System.Collections.IEnumerator GetEnumerator();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000b)]
        void Remove([In, MarshalAs(UnmanagedType.Struct)] object vEFTGenenerateReportInfoOrKey);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000c)]
        void CloseDown();
        /// <summary>
        /// Begin, commit and rollback are separate calls with no link in these declarations, so
        /// pairing each begin with one commit or rollback is left to the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000d)]
        void BeginCollectionTransaction();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000e)]
        void CommitCollectionTransaction();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000f)]
        void RollbackCollectionTransaction();
    }

    /// <summary>
    /// Temporary record. Most of its getters take a field constant and return data for that field.
    /// </summary>
    [ComImport, Guid("1CED8612-4D14-11D4-80B5-00B0D0119B1C"), TypeLibType((short)0x10d0)]
    public interface _CTempRecord
    {
        /// <summary>
        /// The setter marshals its argument as a raw IDispatch pointer, while the getter returns
        /// the typed IBBDataObject interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68020032)]
        void set_DataObject([In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object p0);
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68020032)]
        Eltelix.PIA.RE7.BBInterfaces.IBBDataObject get_DataObject();
        /// <summary>
        /// These are parameterized property getters: the int argument picks the field, and each
        /// call is a separate native round trip.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68020030)]
        int get_ObjectSequenceID([In] int lFieldConstant);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6802002f)]
        Eltelix.PIA.RE7.BBInterfaces.bbMetaObjects get_FieldNumber([In] int lFieldConstant);
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6802002e)]
        Eltelix.PIA.RE7.BatchData.CFieldAttribElement get_FieldAttrib([In] int lFieldConstant);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6802002d)]
        Eltelix.PIA.RE7.BBInterfaces.bbMetaObjects get_MetaObjectID([In] int lFieldConstant);
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6802002c)]
        Eltelix.PIA.RE7.BBInterfaces.IBBMetaField get_MetaObject([In] int lFieldConstant);
        /// <summary>
        /// Fields is a parameterized property. The setter takes the field constant and then the new
        /// value, both by ref, while the getter takes only the constant and returns a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6802002b)]
        void set_Fields([In, Out] ref int lFieldConstant, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string p1);
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6802002b)]
        string get_Fields([In, Out] ref int lFieldConstant);
        /// <summary>
        /// The field is looked up by name rather than by constant, and the number comes back as a
        /// plain int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68020003)]
        int get_SpecialFieldNumber([In, MarshalAs(UnmanagedType.BStr)] string sFieldName);
        /// <summary>
        /// Here the getter comes before the setter, the opposite of the other pairs. Since binding
        /// follows declaration order, this order must stay as written.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68020002)]
        bool get_IsSplit();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68020002)]
        void set_IsSplit([In, Out] ref bool p0);
    }

    /// <summary>
    /// Temp-record collection with Item as its default member. Unlike the field-attribute
    /// collection, it also has reload, save and recalculation calls.
    /// </summary>
    [ComImport, Guid("1CED8614-4D14-11D4-80B5-00B0D0119B1C"), DefaultMember("Item"), TypeLibType((short)0x10d0)]
    public interface _CTempRecords : System.Collections.IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020007)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Eltelix.PIA.RE7.BatchData.CTempRecord Add();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020009)]
        int Count();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000b)]
        bool IsMember([In] int lBatchGiftID);
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
        Eltelix.PIA.RE7.BatchData.CTempRecord Item([In, MarshalAs(UnmanagedType.Struct)] object vIndex);
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4)]
        [TypeLibFunc((short)0x40)]
        new System.Collections.IEnumerator GetEnumerator();
        /// <summary>
        /// Optional with DefaultParameterValue(false) lets callers omit the argument, and false is
        /// then passed by reference.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000c)]
        bool Reload([In, Out, Optional, DefaultParameterValue(false)] ref bool bDontSave);
        /// <summary>
        /// Unlike the other collections' Remove, this takes a plain int rather than a VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000e)]
        void Remove([In] int lTempID);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000f)]
        void Save();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020014)]
        int LocationInCollection([In] int lPrimaryKey);
        /// <summary>
        /// Both update calls return a VARIANT boxed as object, so the caller has to inspect its
        /// type.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020015)]
        object UpdateRunningAmounts();
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020016)]
        object UpdateBatchTempWithTempRecords();
    }

    /// <summary>
    /// A pure dispatch interface with one callback member, which matches the signature of the
    /// delegate at the end of this namespace.
    /// </summary>
    [ComImport, Guid("1CED8642-4D14-11D4-80B5-00B0D0119B1C"), TypeLibType((short)0x1090), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface __CBatchTreeViewHandler
    {
        /// <summary>
        /// PreserveSig keeps the declared signature as is, so the runtime does not turn a failure
        /// HRESULT into an exception for this call. The tree choice is passed by ref, so the native
        /// side can change it.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(1)]
        void TreeToUse([In, Out] ref eTreeToUse lTreeToUse);
    }

    /// <summary>
    /// Enum values cross the COM boundary as integers, so each number must match the native
    /// definition. This enum has a single member.
    /// </summary>
    [Guid("1CED861D-4D14-11D4-80B5-00B0D0119B1C")]
    public enum bbBATCHUniqueFields
    {
        bufBatch_Number = 2
    }

    /// <summary>
    /// Three options numbered 0 to 2. Passing an integer outside that range compiles in C#, but it
    /// names no option.
    /// </summary>
    [Guid("1CED8618-4D14-11D4-80B5-00B0D0119B1C")]
    public enum eBasedOnOptions
    {
        BasedOnGiftDate = 0,
        BasedOnEntryDate = 1,
        BasedOnSpecificDate = 2
    }

    /// <summary>
    /// Marked ComVisible(false), so it is hidden from COM. It mirrors TreeToUse's by-ref signature,
    /// so a handler can read and replace the tree choice.
    /// </summary>
    [ComVisible(false)]
    public delegate void __CBatchTreeViewHandler_TreeToUseEventHandler([In, Out] ref eTreeToUse lTreeToUse);
}
