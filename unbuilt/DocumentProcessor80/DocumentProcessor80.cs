/*
 * Declares COM interop types: two creatable coclasses whose extern methods the runtime forwards to
 * the COM objects, plus three dispatch-only event interfaces and matching delegates. Each event
 * passes a page number, a total page count and a Cancel flag by reference to the handler.
 */
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace DocumentProcessor80
{
    /// <summary>
    /// ComImport with this Guid makes `new OCREngineClass()` create the COM object by that class
    /// identifier. ClassInterfaceType.None exposes only the listed interfaces, and the
    /// double-null-terminated ComSourceInterfaces string names its event interface.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("953B3EF4-CCC4-477F-9093-E9527DFC039B")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("DocumentProcessor80._IOCREngineEvents\0\0")]
    [ComImport]
    public class OCREngineClass : IOCREngine, OCREngine, _IOCREngineEvents_Event
    {
        /// <summary>
        /// An InternalCall extern has no managed body, so the call goes through COM and is matched
        /// by DispId 3. DocumentPages crosses as an IDispatch pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern void OCRMarkedPages([In, MarshalAs(UnmanagedType.IDispatch)] object DocumentPages);
    }

    [ComImport]
    [Guid("CEF4B337-E8F2-4B57-AF93-683FCE5FF872")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("DocumentProcessor80._ITextExtractorEvents\0\0")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class TextExtractorClass : ITextExtractor, TextExtractor, _ITextExtractorEvents_Event
    {
        /// <summary>
        /// The Document argument crosses as IDispatch, while PageIndex and PageAction go by value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern void ExtractText([In, MarshalAs(UnmanagedType.IDispatch)] object Document, [In] int PageIndex, [In] Import_Page_Action PageAction);
        /// <summary>
        /// FileName is marshaled as a BSTR, so a null string arrives as a null BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern void ExtractTextFromFile([In, MarshalAs(UnmanagedType.BStr)] string FileName, [In, MarshalAs(UnmanagedType.IDispatch)] object Document, [In] int PageIndex, [In] Import_Page_Action PageAction);
        /// <summary>
        /// Returns whatever Document_Type_Support value the COM object reports for the extension.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern Document_Type_Support CanExtractText([In, MarshalAs(UnmanagedType.BStr)] string Extension);
    }

    /// <summary>
    /// A pure dispinterface, so the source calls PageImported through IDispatch by DispId 1, not
    /// through a vtable.
    /// </summary>
    [ComImport]
    [Guid("F8418405-3FDF-4308-8B9E-FCFAF0E6EA41")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _IDocumentImporterEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void PageImported([In] int PageNumber, [In] int TotalPages, [In] ref bool Cancel);
    }

    /// <summary>
    /// ComVisible(false) keeps this delegate out of the type library, and its signature mirrors
    /// PageImported.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IDocumentImporterEvents_PageImportedEventHandler([In] int PageNumber, [In] int TotalPages, [In] ref bool Cancel);

    /// <summary>
    /// OCREngineClass names this interface in its ComSourceInterfaces.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("5A10E17D-438A-4774-978F-8FDBB13F0704")]
    [ComImport]
    public interface _IOCREngineEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void PageCompleted([In] int PageNumber, [In] int TotalPages, [In] ref bool Cancel);
    }

    [ComVisible(false)]
    public delegate void _IOCREngineEvents_PageCompletedEventHandler([In] int PageNumber, [In] int TotalPages, [In] ref bool Cancel);

    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("52AAA938-6365-4FF9-B378-604181FCD4A1")]
    public interface _ITextExtractorEvents
    {
        /// <summary>
        /// TextExtractorClass names this interface in its ComSourceInterfaces.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void PageTextExtracted([In] int PageNumber, [In] int TotalPages, [In] ref bool Cancel);
    }

    /// <summary>
    /// Its signature mirrors PageTextExtracted.
    /// </summary>
    [ComVisible(false)]
    public delegate void _ITextExtractorEvents_PageTextExtractedEventHandler([In] int PageNumber, [In] int TotalPages, [In] ref bool Cancel);

}
