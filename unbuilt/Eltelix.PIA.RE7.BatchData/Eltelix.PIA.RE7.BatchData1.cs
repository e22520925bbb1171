/*
 * Wraps a COM collection class whose members hand out, look up, remove and enumerate CBatchPrenote
 * objects. As in the single-object wrapper, every member is extern and forwarded to the COM
 * object. Item returns the typed CBatchPrenote, while get_Item returns the more general
 * IBBDataObject for the same kind of VARIANT index.
 */
namespace Eltelix.PIA.RE7.BatchData
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("1CED860D-4D14-11D4-80B5-00B0D0119B1C"), ClassInterface(ClassInterfaceType.None)]
    public class CBatchPrenotesClass : _CBatchPrenotes, CBatchPrenotes, Eltelix.PIA.RE7.BBInterfaces.IBBUICollection, IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60030006)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CBatchPrenote Add();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60030007)]
        public virtual extern int Count();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x6003000a)]
        public virtual extern bool IsMember([In] int lBatchPrenoteId);
        /// <summary>
        /// DispId(0) makes Item the default member, so a late-bound call with no member name
        /// reaches it. vIndex is a VARIANT, so the COM object, not the wrapper, decides which index
        /// types it accepts.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CBatchPrenote Item([In, MarshalAs(UnmanagedType.Struct)] object vIndex);
        /// <summary>
        /// DispId(-4) is the standard new-enum ID, and TypeLibFunc(0x40) hides the member from type
        /// browsers. The custom marshaler turns the COM enumerator into an IEnumerator, so a
        /// foreach over this collection runs through it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4), TypeLibFunc(0x40)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x6003000d)]
        public virtual extern void Validate();
        /// <summary>
        /// The argument is marshaled as a VARIANT, so its managed runtime type sets the VARIANT
        /// type the COM object sees for the prenote or key.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x6003000e)]
        public virtual extern void Remove([In, MarshalAs(UnmanagedType.Struct)] object vBatchPrenoteOrKey);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60030011)]
        public virtual extern void BeginCollectionTransaction();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60030012)]
        public virtual extern void CommitCollectionTransaction();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60030013)]
        public virtual extern void RollbackCollectionTransaction();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern int get_Count();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Eltelix.PIA.RE7.BBInterfaces.IBBDataObject get_Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
        /// <summary>
        /// Explicit implementation, reachable only through an IBBUICollection reference. It uses
        /// the same enumerator marshaler and hidden flag as the public GetEnumerator.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(0x40)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        extern IEnumerator Eltelix.PIA.RE7.BBInterfaces.IBBUICollection.GetEnumerator();
        /// <summary>
        /// Only a getter is declared, so through IBBUICollection the meta-field interface can be
        /// read but not replaced.
        /// </summary>
        extern Eltelix.PIA.RE7.BBInterfaces.IBBMetaField Eltelix.PIA.RE7.BBInterfaces.IBBUICollection.MetaField
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }
}
