/*
 * Declares the COM coclass for text extraction, whose bodies live in the COM object and are
 * reached through each DispId. ComSourceInterfaces names _ITextExtractorEvents, so the class also
 * exposes that source interface's events through _ITextExtractorEvents_Event.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Interop.DocumentProcessor100 {

  [Guid("AC8CA896-B76F-4119-B1B6-A62F9FEEC5EA")]
  [ClassInterface(ClassInterfaceType.None)]
  [TypeLibType(TypeLibTypeFlags.FCanCreate)]
  [ComSourceInterfaces("Interop.DocumentProcessor100._ITextExtractorEvents\0\0")]
  [ComImport]
  public class TextExtractorClass : ITextExtractor, TextExtractor, _ITextExtractorEvents_Event {
    /// <summary>
    /// Document is marshalled as IDispatch, so callers must pass a COM automation object rather
    /// than a plain managed one.
    /// </summary>
    [DispId(2)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public extern virtual void ExtractTextFromFile([In][MarshalAs(UnmanagedType.BStr)] string FileName, [In][MarshalAs(UnmanagedType.IDispatch)] object Document, [In] int PageIndex, [In] Import_Page_Action PageAction);

    [DispId(1)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public extern virtual void ExtractText([In][MarshalAs(UnmanagedType.IDispatch)] object Document, [In] int PageIndex, [In] Import_Page_Action PageAction);

    [DispId(3)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public extern virtual Document_Type_Support CanExtractText([In][MarshalAs(UnmanagedType.BStr)] string Extension);
  }
}
