/*
 * Declares the COM collection interface for batch prenotes so managed code can call an unmanaged
 * collection. Every member is routed by runtime interop to the COM object, which holds all of the
 * state. Callers can add, look up, count, enumerate, validate and remove entries, and can bracket
 * changes with the collection transaction calls.
 */
namespace Eltelix.PIA.RE7.BatchData
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// TypeLibType 4304 combines the dual, dispatchable, nonextensible and hidden flags.
    /// DefaultMember lets late-bound callers reach Item without naming it.
    /// </summary>
    [ComImport, Guid("1CED860C-4D14-11D4-80B5-00B0D0119B1C"), DefaultMember("Item"), TypeLibType((short) 4304)]
    public interface _CBatchPrenotes : IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030006)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CBatchPrenote Add();
        [DispId(0x60030007), MethodImpl(MethodImplOptions.InternalCall)]
        int Count();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003000a)]
        bool IsMember([In] int lBatchPrenoteId);
        [DispId(0), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CBatchPrenote Item([In, MarshalAs(UnmanagedType.Struct)] object vIndex);
        /// <summary>
        /// DispId -4 is the standard new-enum id, and the custom marshaler wraps the returned
        /// IEnumVARIANT so that foreach works. The new keyword hides the inherited IEnumerable
        /// method.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        [DispId(0x6003000d), MethodImpl(MethodImplOptions.InternalCall)]
        void Validate();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003000e)]
        void Remove([In, MarshalAs(UnmanagedType.Struct)] object vBatchPrenoteOrKey);
        [DispId(0x60030011), MethodImpl(MethodImplOptions.InternalCall)]
        void BeginCollectionTransaction();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030012)]
        void CommitCollectionTransaction();
        [DispId(0x60030013), MethodImpl(MethodImplOptions.InternalCall)]
        void RollbackCollectionTransaction();
    }
}
