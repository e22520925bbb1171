/*
 * Enumerable COM interface over the export text formats.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Omnipage16
{
    [ComImport]
    [TypeLibType((short)4288)]
    [Guid("7B6598CD-D0F4-4FEF-B82A-94517D03706C")]
    public interface IExportTextFormats : System.Collections.IEnumerable
    {
        /// <summary>
        /// The new modifier hides IEnumerable.GetEnumerator, so calls go to COM member -4, the
        /// standard enumerator. The custom marshaler then turns the native IEnumVARIANT into an
        /// IEnumerator.
        /// </summary>
        [TypeLibFunc((short)1)]
        [DispId(-4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
    }
}
