/*
 * Exposes a COM collection of batch fields to .NET through runtime-implemented extern members, so
 * every call here goes straight to the underlying COM object. Callers add, find, test, remove and
 * enumerate fields through typed members, or reach the same collection through the general
 * IBBUICollection view. Index and key arguments travel as VARIANTs, so the COM side decides how
 * each argument is read.
 */
namespace Eltelix.PIA.RE7.BatchData
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Eltelix.PIA.RE7.BBInterfaces;

    /// <summary>
    /// ComImport with the GUID lets the runtime create the COM class. ClassInterfaceType.None means
    /// no class interface is generated, so callers reach members only through the implemented
    /// interfaces.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("A3464CE2-C74E-11d2-9017-00C04F6489AF")]
    public class CBatchFieldsClass : _CBatchFields, CBatchFields, IBBUICollection, IEnumerable
    {
        /// <summary>
        /// TypeLibFunc 0x40 hides this member from type-library browsers. The custom marshaler
        /// wraps the COM IEnumVARIANT as a .NET IEnumerator, so foreach works over the collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc((short) 0x40)][return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalCookie="", MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        extern IEnumerator IBBUICollection.GetEnumerator();
        [DispId(0x60030008)][return: MarshalAs(UnmanagedType.Interface)][MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern CBatchField Add();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6003000a)]
        public virtual extern int Count();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6003000c)]
        public virtual extern bool IsMember([In] int lBatchFieldId);
        /// <summary>
        /// DispId 0 makes this the default member, so late-bound indexing reaches Item.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)][DispId(0), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern CBatchField Item([MarshalAs(UnmanagedType.Struct), In] object vIndex);
        /// <summary>
        /// DispId -4 is the standard COM new-enumerator id that late-bound for-each loops request.
        /// </summary>
        [DispId(-4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc((short) 0x40)][return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalCookie="", MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6003000e)]
        public virtual extern void Remove([MarshalAs(UnmanagedType.Struct), In] object vBatchFieldOrID);
        [DispId(0x60030019), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void UpdateSortKeys();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName]
        public virtual extern int get_Count();
        /// <summary>
        /// Unlike Item, this accessor returns the general IBBDataObject rather than CBatchField, so
        /// callers must cast to use field-specific members.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)][MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName]
        public virtual extern IBBDataObject get_Item([MarshalAs(UnmanagedType.Struct), In] object Index);
        extern IBBMetaField IBBUICollection.MetaField
        {
            [return: MarshalAs(UnmanagedType.Interface)][MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
    }
}
