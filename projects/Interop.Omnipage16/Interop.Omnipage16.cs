/*
 * Declares COM interop bindings for a document and image processing automation server. IProcessWF
 * and IWorkflows are COM interfaces. The four classes are COM-creatable classes whose methods run
 * inside the COM object, not in .NET. Each collection type exposes its COM enumerator as a .NET
 * IEnumerator, so foreach can walk it. The enums give names to integer values that cross the COM
 * boundary, so their numbers must stay as declared.
 */
namespace Omnipage16 {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Security;
    
    
    [GuidAttribute("910C5362-2A7B-413E-874E-0B282DECFCEB")]
    [TypeLibTypeAttribute(((short)(4160)))]
    [ComImportAttribute()]
    public interface IProcessWF : IProcess {
        
        [DispIdAttribute(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int CreateDocument();
        
        [DispIdAttribute(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int OpenDocument([In] [MarshalAs(UnmanagedType.BStr)] string FileName);
        
        [DispIdAttribute(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SaveDocument([In] [MarshalAs(UnmanagedType.BStr)] string FileName);
        
        [DispIdAttribute(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int PrintImages([In] short FirstPage, [In] short LastPage);
        
        [DispIdAttribute(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int PrintText([In] short FirstPage, [In] short LastPage);
        
        [DispIdAttribute(9)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int ReadDocument([In] short Page);
        
        [DispIdAttribute(10)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int StopReading();
        
        [DispIdAttribute(20)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ImportImage([In] [MarshalAs(UnmanagedType.BStr)] string FileName);
        
        [DispIdAttribute(21)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int LoadImages([In] [MarshalAs(UnmanagedType.BStr)] string FileName);
        
        [DispIdAttribute(24)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int StartAddImage([In] short w, [In] short h, [In] short bpp, [In] short xres, [In] short yres, [In] short align);
        
        [DispIdAttribute(25)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int AddImageData([In] short lineStart, [In] short lineLen, [In] [MarshalAs(UnmanagedType.Struct)] object vSafeArray, [In] short dataSize);
        
        [DispIdAttribute(26)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int StopAddImage();
        
        [DispIdAttribute(33)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int ZoneImage([In] int Flag);
        
        [DispIdAttribute(43)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int Recognize([In] [ComAliasName("Omnipage16.RECMODE")] RECMODE Flag);
        
        [DispIdAttribute(44)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int ProcessImage([In] [MarshalAs(UnmanagedType.BStr)] string ImageFilename, [In] [MarshalAs(UnmanagedType.BStr)] string TextFilename);
        
        [DispIdAttribute(53)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int Proof([In] [ComAliasName("Omnipage16.eProofReadFlag")] eProofReadFlag Flag);
        
        [DispIdAttribute(66)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int ExportDocument([In] [MarshalAs(UnmanagedType.BStr)] string FileName);
        
        [DispIdAttribute(70)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int ExportImageFiles([In] [MarshalAs(UnmanagedType.BStr)] string FileName);
        
        [DispIdAttribute(80)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int LoadSettings([In] [MarshalAs(UnmanagedType.BStr)] string FileName);
        
        [DispIdAttribute(81)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SaveSettings([In] [MarshalAs(UnmanagedType.BStr)] string FileName);
        
        [DispIdAttribute(82)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OptionsDialog([In] int Flag);
        
        [DispIdAttribute(93)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int ExecuteWorkflow([In] [MarshalAs(UnmanagedType.BStr)] string WorkflowFileName);
    }
    
    [GuidAttribute("5C4A011E-6739-4C0C-BA4A-8FBE0C8443AC")]
    [TypeLibTypeAttribute(((short)(4288)))]
    [ComImportAttribute()]
    public interface IWorkflows : System.Collections.IEnumerable {
        
        /// <summary>
        /// DISPID -4 is the standard COM id for a new enumerator, which IDispatch clients use to
        /// iterate the collection.
        /// </summary>
        [DispIdAttribute(-4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler" +
            ", CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d5" +
            "0a3a")]
        [TypeLibFuncAttribute(((short)(1)))]
        new System.Collections.IEnumerator GetEnumerator();
    }

    [GuidAttribute("45D250F6-E3B1-46BC-9A97-B71AD2665220")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [ComImportAttribute()]
    public class ImageFormatClass : IImageFormat, ImageFormat {
        
        [DispIdAttribute(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual int Set();
    }

    [GuidAttribute("D72D0944-D17C-482C-848F-E9094F9D2BE1")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [ComImportAttribute()]
    public class ImageFormatsClass : IImageFormats, ImageFormats, System.Collections.IEnumerable {
        
        [DispIdAttribute(-4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler" +
            ", CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d5" +
            "0a3a")]
        [TypeLibFuncAttribute(((short)(1)))]
        public extern virtual System.Collections.IEnumerator GetEnumerator();
    }
    
    [GuidAttribute("7C5682ED-4D60-4DF1-BE5A-FDAE872CDE89")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [ComImportAttribute()]
    public class OPLanguageClass : IOPLanguage, OPLanguage {
        
        [DispIdAttribute(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual int SetUILanguage();
    }

    [GuidAttribute("A6AC04EF-E8C7-48CC-9BBB-A7E5618903FB")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [ComImportAttribute()]
    public class OPLanguagesClass : IOPLanguages, OPLanguages, System.Collections.IEnumerable {
        
        [DispIdAttribute(-4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler" +
            ", CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d5" +
            "0a3a")]
        [TypeLibFuncAttribute(((short)(1)))]
        public extern virtual System.Collections.IEnumerator GetEnumerator();
    }

    [GuidAttribute("36BEB57B-5895-488E-9F5A-20C8D7D981A2")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [ComImportAttribute()]
    public class OPScannerClass : IOPScanner, OPScanner {
        
        [DispIdAttribute(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual bool IsScannerAvailable();
        
        [DispIdAttribute(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual bool IsTWAINBasicMode();
    }

    /// <summary>
    /// Values are set explicitly from 0 to 8, so they match the native numbering even if members
    /// are reordered.
    /// </summary>
    public enum LYTDESCR {
        
        eLytFmtAuto = 0,
        
        eLytFmtSingleColNoTbl = 1,
        
        eLytFmtMultiColNoTbl = 2,
        
        eLytFmtSingleColTbl = 3,
        
        eLytFmtSpreadsheet = 4,
        
        eLytFmtForm = 5,
        
        eLytFmtCustom = 6,
        
        eLytFmtTemplate = 7,
        
        eLytFmtLegal = 8,
    }
    
    /// <summary>
    /// Codes run in unbroken order from 0, which is named success, to 21. Any new native code must
    /// take its exact number here.
    /// </summary>
    public enum OPOLE_ERROR {
        
        OPOLE_SUCCESS = 0,
        
        OPOLE_INIT = 1,
        
        OPOLE_INTERNAL = 2,
        
        OPOLE_UNSAVEDFILE = 3,
        
        OPOLE_NOFILENAME = 4,
        
        OPOLE_DOCOPENFAILED = 5,
        
        OPOLE_EMPTYDOC = 6,
        
        OPOLE_DOCSAVEFAILED = 7,
        
        OPOLE_IMGSOURCE = 8,
        
        OPOLE_CREATENEWPAGE = 9,
        
        OPOLE_INVALIDPARAM = 10,
        
        OPOLE_IMAGESIZEERROR = 11,
        
        OPOLE_PROCESSNOTCOMPLETE = 12,
        
        OPOLE_ACTIONCANCELED = 13,
        
        OPOLE_TTSNOTAVAIL = 14,
        
        OPOLE_TTSDISABLED = 15,
        
        OPOLE_OUTOFPAGERANGE = 16,
        
        OPOLE_NOTEXT = 17,
        
        OPOLE_IMAGECONVERSION = 18,
        
        OPOLE_IMAGESAVECOLOR = 19,
        
        OPOLE_NOTUILANGUAGE = 20,
        
        OPOLE_BLANKPAGES = 21,
    }
    
    public enum ORIENTATION {
        
        eOrient_Portrait = 0,
        
        eOrient_Landscape = 1,
    }
    
    /// <summary>
    /// Each value is a distinct power of two, so pages can be combined bitwise. For example,
    /// accuracy (1) OR language (4) gives 5.
    /// </summary>
    public enum OptionDlgPage {
        
        OP_ACCURACY_PAGE = 1,
        
        OP_EXPORT_PAGE = 2,
        
        OP_LANGUAGE_PAGE = 4,
        
        OP_CONFIGURE_PAGE = 8,
        
        OP_SCANNER_PAGE = 16,
        
        OP_DIRECT_PAGE = 32,
        
        OP_DIRECT_MINI_PAGE = 64,
        
        OP_CHECK_REC_PAGE = 128,
        
        OP_PAPERPORT_PAGE = 256,
        
        OP_OPUSACCURACY_PAGE = 512,
        
        OP_EXPORTCR_PAGE = 1024,
        
        OP_KIMCHEE_LANG_PAGE = 2048,
        
        OP_KIMCHEE_ACCU_PAGE = 4096,
        
        OP_TABLE_PAGE = 8192,
    }
    
    /// <summary>
    /// Apart from the unassigned 0, values are powers of two. Without a Flags attribute, ToString
    /// on a combined value such as 1|4 prints 5 rather than member names.
    /// </summary>
    public enum PAPERSIZE {
        
        ps_UnassignedSize = 0,
        
        ps_Letter = 1,
        
        ps_A3 = 2,
        
        ps_A4 = 4,
        
        ps_A5 = 8,
        
        ps_B4 = 16,
        
        ps_B5 = 32,
        
        ps_Legal = 64,
        
        ps_DLetter = 128,
    }
    
    /// <summary>
    /// No values are given, so they are implicit: 0 for prog_LoadImages up to 7 for
    /// prog_ConvertImage. Inserting or reordering members changes the numbers sent across COM.
    /// </summary>
    public enum PROGRESSTYPES {
        
        prog_LoadImages,
        
        prog_ScanImages,
        
        prog_Recognize,
        
        prog_SaveDocumentAs,
        
        prog_SaveDocument,
        
        prog_OpenDocument,
        
        prog_SaveImages,
        
        prog_ConvertImage,
    }

}
