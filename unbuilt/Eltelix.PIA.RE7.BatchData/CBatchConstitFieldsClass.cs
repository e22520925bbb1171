/*
 * Wraps a COM collection class holding CBatchConstitField items. Add creates and returns an item,
 * and Item, IsMember and Remove look items up or drop them. DefaultMember("Item") and dispatch id
 * 0 make Item the default member for indexed access. GetEnumerator, with dispatch id -4, is turned
 * into an IEnumerator by the custom marshaler, so the collection works with foreach.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.CustomMarshalers;
using System.Security.Permissions;
using Eltelix.PIA.RE7.BBInterfaces;

namespace Eltelix.PIA.RE7.BatchData
{
    /// <summary>
    /// FCanCreate marks the class as one that callers may create directly.
    /// </summary>
    [ComImport, DefaultMember("Item"), Guid("1CED8627-4D14-11D4-80B5-00B0D0119B1C"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class CBatchConstitFieldsClass : _CBatchConstitFields, CBatchConstitFields, IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809350)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CBatchConstitField Add();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809351)]
        public virtual extern void CloseDown();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809352)]
        public virtual extern int Count();

        /// <summary>
        /// oSessionContext is passed by reference with [In] and [Out], so the COM side may hand
        /// back a different reference in the caller's variable.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809353)]
        public virtual extern void Init([In] [Out] [MarshalAs(UnmanagedType.Interface)] ref IBBSessionContext oSessionContext);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809354)]
        public virtual extern bool IsMember([In] int lBatchConstitFieldId);

        /// <summary>
        /// vIndex is a VARIANT, so the type of the key is left to the COM object to resolve.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CBatchConstitField Item([In] [MarshalAs(UnmanagedType.Struct)] object vIndex);

        /// <summary>
        /// Dispatch id -4 is the standard enumerator id. EnumeratorToEnumVariantMarshaler wraps the
        /// returned COM enumerator as an IEnumerator, and FHidden keeps the member out of
        /// type-library browsing.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();

        /// <summary>
        /// The item or id is taken as a VARIANT, so the COM object decides how to interpret the
        /// argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809356)]
        public virtual extern void Remove([In] [MarshalAs(UnmanagedType.Struct)] object vBatchConstitFieldOrID);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809357)]
        public virtual extern void Save();
    }
}
