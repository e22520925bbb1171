/*
 * Declares, for .NET callers, the dual COM interface with the GUID below, whose members are named
 * for document handling, image input, recognition, proofing, export and settings. The runtime can
 * reach each member through the vtable, in declaration order, or late-bound through IDispatch by
 * its DispId, so neither the order nor the numbers can change without breaking calls. Strings
 * cross as BSTRs, object values as VARIANTs, and sub-objects come back as IDispatch pointers typed
 * object. No member uses PreserveSig, so a failing HRESULT is thrown as a COMException and the
 * declared return type is the COM retval.
 */
namespace Omnipage16 {
    using System;
    /// <summary>
    /// ComImport marks this as an existing COM interface with no managed implementation, and the
    /// Guid is its interface ID. FDual means the server offers both vtable and IDispatch binding,
    /// and FNonExtensible means no members are added at run time.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    [System.Runtime.InteropServices.Guid("DDD0CB9C-F207-4CC5-8207-30FE756F4511")]
    public interface IProcess {
        
        /// <summary>
        /// In COM interop a bool here marshals as a VARIANT_BOOL, so the server's true (-1) and
        /// false (0) map to the C# values.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        bool AutoSave { get; set; }
        
        /// <summary>
        /// Without PreserveSig, this int is the method's retval, not the HRESULT. A failing HRESULT
        /// throws before any value is returned.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        int CreateDocument();
        
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        int OpenDocument([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FileName);
        
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        int SaveDocument([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FileName);
        
        /// <summary>
        /// The page bounds are 16-bit, so they must lie from -32768 to 32767. A value of 40000 does
        /// not fit in short and must be checked before it is cast.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        int PrintImages([System.Runtime.InteropServices.In()] short FirstPage, [System.Runtime.InteropServices.In()] short LastPage);
        
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        int PrintText([System.Runtime.InteropServices.In()] short FirstPage, [System.Runtime.InteropServices.In()] short LastPage);
        
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        bool TTSStatus { get; }
        
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        bool TTSEnabled { get; set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        int ReadDocument([System.Runtime.InteropServices.In()] short Page);
        
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        int StopReading();
        
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        bool DocModifiedFlag { get; }
        
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        int PageCount { get; }
        
        /// <summary>
        /// With a void return, errors can only surface as a COMException raised from the HRESULT.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(20)]
        void ImportImage([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FileName);
        
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        int LoadImages([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FileName);
        
        /// <summary>
        /// ComAliasName records the type-library alias of the enum. The value crosses as its
        /// underlying integer, so casting a number outside the enum's members still passes it to
        /// the server unchanged.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(22)]
        [System.Runtime.InteropServices.ComAliasName("Omnipage16.IMGSRC")]
        IMGSRC ImageSource { get; set; }
        
        /// <summary>
        /// The property has the same name as its enum type. C# allows this, and in this interface
        /// the name INSERTMODE still resolves to the type where a type is expected.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(23)]
        [System.Runtime.InteropServices.ComAliasName("Omnipage16.INSERTMODE")]
        INSERTMODE INSERTMODE { get; set; }
        
        /// <summary>
        /// All six dimensions are short. For example, an image 40000 pixels wide or 33000 lines
        /// high cannot be described without overflowing the cast.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(24)]
        int StartAddImage([System.Runtime.InteropServices.In()] short w, [System.Runtime.InteropServices.In()] short h, [System.Runtime.InteropServices.In()] short bpp, [System.Runtime.InteropServices.In()] short xres, [System.Runtime.InteropServices.In()] short yres, [System.Runtime.InteropServices.In()] short align);
        
        /// <summary>
        /// UnmanagedType.Struct passes the object as a VARIANT, so a managed array arrives as a
        /// VARIANT wrapping a SAFEARRAY. lineStart, lineLen and dataSize are short, which caps each
        /// at 32767.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(25)]
        int AddImageData([System.Runtime.InteropServices.In()] short lineStart, [System.Runtime.InteropServices.In()] short lineLen, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vSafeArray, [System.Runtime.InteropServices.In()] short dataSize);
        
        [System.Runtime.InteropServices.DispIdAttribute(26)]
        int StopAddImage();
        
        [System.Runtime.InteropServices.DispIdAttribute(30)]
        [System.Runtime.InteropServices.ComAliasName("Omnipage16.LYTDESCR")]
        LYTDESCR LayoutDescription { get; set; }
        
        /// <summary>
        /// Both accessors marshal as BSTR. A null string set here is passed as a null BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(31)]
        string TemplateFilename { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [param: System.Runtime.InteropServices.In()] set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(32)]
        bool AutoZoneState { get; set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(33)]
        int ZoneImage([System.Runtime.InteropServices.In()] int Flag);
        
        /// <summary>
        /// short, so the value sent to the server must lie from -32768 to 32767.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(40)]
        short RejectSymbol { get; set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(41)]
        string UserDictionary { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [param: System.Runtime.InteropServices.In()] set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(42)]
        string TrainingFile { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [param: System.Runtime.InteropServices.In()] set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(43)]
        int Recognize([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.ComAliasName("Omnipage16.RECMODE")] RECMODE Flag);
        
        [System.Runtime.InteropServices.DispIdAttribute(44)]
        int ProcessImage([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ImageFilename, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string TextFilename);
        
        /// <summary>
        /// Returned as an IDispatch pointer typed object. Callers reach its members through late
        /// binding, such as dynamic or reflection, unless they cast it to a declared interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(45)]
        object Languages { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] get; }
        
        [System.Runtime.InteropServices.DispIdAttribute(50)]
        bool AutoRotation { get; set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(51)]
        [System.Runtime.InteropServices.ComAliasName("Omnipage16.RETAINCOLOROPT")]
        RETAINCOLOROPT RetainColor { get; set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(52)]
        bool AutoProof { get; set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(53)]
        int Proof([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.ComAliasName("Omnipage16.eProofReadFlag")] eProofReadFlag Flag);
        
        [System.Runtime.InteropServices.DispIdAttribute(60)]
        [System.Runtime.InteropServices.ComAliasName("Omnipage16.EXPTRG")]
        EXPTRG ExportTarget { get; set; }
        
        /// <summary>
        /// The getter and setter both move the value as a VARIANT, so the object's runtime type
        /// decides the VARIANT type the server receives.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(61)]
        object ExportTextFormat { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] get; [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] [param: System.Runtime.InteropServices.In()] set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(62)]
        [System.Runtime.InteropServices.ComAliasName("Omnipage16.FMTLVL")]
        FMTLVL ExportFormattingLevel { get; set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(63)]
        [System.Runtime.InteropServices.ComAliasName("Omnipage16.EXPFILEOPT")]
        EXPFILEOPT TextSeparation { get; set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(64)]
        bool LaunchOnExport { get; set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(65)]
        object ExportTextFormats { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] get; }
        
        [System.Runtime.InteropServices.DispIdAttribute(66)]
        int ExportDocument([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FileName);
        
        [System.Runtime.InteropServices.DispIdAttribute(70)]
        int ExportImageFiles([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FileName);
        
        [System.Runtime.InteropServices.DispIdAttribute(71)]
        object ExportImageFormat { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] get; [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] [param: System.Runtime.InteropServices.In()] set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(72)]
        [System.Runtime.InteropServices.ComAliasName("Omnipage16.IMGFILEOPT")]
        IMGFILEOPT ImageSeparation { get; set; }
        
        /// <summary>
        /// IndexerName exposes this read-only indexer under the COM name ImageFormats. Its
        /// IMAGEFORMATTYPE argument crosses as the enum's integer, and the result is an IDispatch
        /// object.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("ImageFormats")]
        [System.Runtime.InteropServices.DispIdAttribute(73)]
        object this[[System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.ComAliasName("Omnipage16.IMAGEFORMATTYPE")] IMAGEFORMATTYPE type] { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] get; }
        
        [System.Runtime.InteropServices.DispIdAttribute(80)]
        int LoadSettings([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FileName);
        
        [System.Runtime.InteropServices.DispIdAttribute(81)]
        int SaveSettings([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FileName);
        
        [System.Runtime.InteropServices.DispIdAttribute(82)]
        void OptionsDialog([System.Runtime.InteropServices.In()] int Flag);
        
        /// <summary>
        /// Returns an IDispatch object; its members are reached only through late binding from this
        /// declaration.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(90)]
        object Scanner { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] get; }
        
        /// <summary>
        /// Read-only; the getter marshals the returned BSTR into a managed string.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(91)]
        string LastError { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; }
    }
}
