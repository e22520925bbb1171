/*
 * Exposes a COM document-export object to managed code. Each method is an extern InternalCall, so
 * the runtime forwards the call to the COM member with the given DispId; there is no managed body.
 * The class declares _IDocumentExporterEvents as its event source, so handlers attached through
 * _IDocumentExporterEvents_Event receive that interface's callbacks.
 */
namespace DocumentProcessor90
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport with this Guid means constructing the class creates the COM object registered
    /// under that CLSID. The source-interface list is a string ending in a double null.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("DocumentProcessor90._IDocumentExporterEvents\0\0"), TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("AC89C47D-1BA9-4F31-B90C-435C576B31BB")]
    public class DocumentExporterClass : IDocumentExporter, DocumentExporter, _IDocumentExporterEvents_Event
    {
        /// <summary>
        /// UnmanagedType.Struct marshals the result as a VARIANT, so the managed type of the
        /// returned object depends on what the COM side stores in it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object Export();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
        public virtual extern void ExportToFile([In, MarshalAs(UnmanagedType.BStr)] string FileName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        public virtual extern void AddSourcePages([In, MarshalAs(UnmanagedType.IDispatch)] object MarkedPages);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x11)]
        public virtual extern void ClearCache();
        /// <summary>
        /// SpecialName marks this as the getter of an indexed property keyed by Page. Page is
        /// passed as IDispatch, so it must be a COM-visible object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x19), SpecialName]
        public virtual extern int get_ImageXResolution([In, MarshalAs(UnmanagedType.IDispatch)] object Page);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x13), SpecialName]
        public virtual extern int get_ImageHeight([In, MarshalAs(UnmanagedType.IDispatch)] object Page);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1a), SpecialName]
        public virtual extern int get_ImageYResolution([In, MarshalAs(UnmanagedType.IDispatch)] object Page);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1c)]
        public virtual extern void ClearWatermarks();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1b)]
        public virtual extern void AddWatermark([In, MarshalAs(UnmanagedType.Interface)] WatermarkSpecification Watermark);
    }
}
