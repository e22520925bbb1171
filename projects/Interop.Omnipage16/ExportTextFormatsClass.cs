/*
 * COM class for the collection of export text formats, which C# code can walk with foreach.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Omnipage16
{
    [ComImport]
    [Guid("ADBE2D95-CA29-4E96-AB32-CBF83931A7E0")]
    [ClassInterface((short)0)]
    public class ExportTextFormatsClass : IExportTextFormats, ExportTextFormats, System.Collections.IEnumerable
    {
        /// <summary>
        /// DispId -4 is the standard COM new-enumerator member. The custom marshaler wraps the
        /// returned IEnumVARIANT as an IEnumerator, and TypeLibFunc 1 marks the member restricted
        /// in the type library.
        /// </summary>
        [TypeLibFunc((short)1)]
        [DispId(-4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
    }
}
