/*
 * Declares the COM collection interface for batch splits, which mirrors the prenote collection but
 * has no transaction calls. Every member is routed by runtime interop to the unmanaged object that
 * holds the entries.
 */
namespace Eltelix.PIA.RE7.BatchData
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("1CED8602-4D14-11D4-80B5-00B0D0119B1C"), DefaultMember("Item"), TypeLibType((short) 4304)]
    public interface _CBatchSplits : IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003000a)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CBatchSplit Add();
        /// <summary>
        /// Count is a method, not a property, so callers must invoke it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003000d)]
        int Count();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030010)]
        bool IsMember([In] int lBatchSplitId);
        /// <summary>
        /// DispId 0 marks Item as the default member. vIndex crosses as a VARIANT, so the COM
        /// object decides which index types it accepts.
        /// </summary>
        [DispId(0), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CBatchSplit Item([In, MarshalAs(UnmanagedType.Struct)] object vIndex);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        [DispId(0x60030013), MethodImpl(MethodImplOptions.InternalCall)]
        void Validate();
        /// <summary>
        /// The argument is marshalled as a VARIANT, so what it may hold is decided by the COM
        /// object.
        /// </summary>
        [DispId(0x60030014), MethodImpl(MethodImplOptions.InternalCall)]
        void Remove([In, MarshalAs(UnmanagedType.Struct)] object vBatchSplitOrKey);
    }
}
