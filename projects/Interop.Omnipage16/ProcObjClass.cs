/*
 * Exposes a document-processing COM object to .NET: callers create ProcObjClass and call its
 * public methods, or cast it to IProcess to reach the same methods and the properties, and every
 * call crosses into the registered server. The public methods carry DispId attributes. The
 * explicit IProcess members carry none and are reached through that interface's own declaration.
 * The class also names _DOPProgress as its event source, and the Start, Progress, SetPageNumber
 * and Stop events declared in its other partial part are how handlers subscribe to that source.
 */
namespace Omnipage16 {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// COM coclass wrapper: members are implemented by the registered COM server, not in managed
    /// code, so creating this class needs that server installed and registered for this GUID. The
    /// managed extern bodies never run; every call goes through interop.
    /// </summary>
    [ComImport()]
    [Guid("4ACB6909-2B21-4155-B1C5-AAA9F846F8E1")]
    [ComSourceInterfaces("Omnipage16._DOPProgress\0\0")]
    [ClassInterface(ClassInterfaceType.None)]
    public partial class ProcObjClass : IProcessWF, ProcObj, _DOPProgress_Event, IProcess {

        /// <summary>
        /// The DispId values must match the type library; changing one sends the call to a
        /// different COM member, or to none.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern int CreateDocument();

        /// <summary>
        /// FileName is marshalled as a BSTR; a null .NET string is passed as a null BSTR rather
        /// than an empty one, and what the server does with either is decided on its side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern int OpenDocument([In, MarshalAs(UnmanagedType.BStr)] string FileName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        public virtual extern int SaveDocument([In, MarshalAs(UnmanagedType.BStr)] string FileName);

        /// <summary>
        /// FirstPage and LastPage are shorts, so no page above 32767 can be named; in an unchecked
        /// context (short)40000 wraps silently to -25536 and that negative number is what the
        /// server receives.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern int PrintImages([In] short FirstPage, [In] short LastPage);

        /// <summary>
        /// Takes the same short page pair as PrintImages, with the same 32767 ceiling and the same
        /// silent wrap on an unchecked cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        public virtual extern int PrintText([In] short FirstPage, [In] short LastPage);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        public virtual extern int ReadDocument([In] short Page);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        public virtual extern int StopReading();

        /// <summary>
        /// ImportImage returns void while LoadImages below returns int, so a failure here has no
        /// result code to inspect and can only appear as a COMException raised from a failing
        /// HRESULT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(20)]
        public virtual extern void ImportImage([In, MarshalAs(UnmanagedType.BStr)] string FileName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(21)]
        public virtual extern int LoadImages([In, MarshalAs(UnmanagedType.BStr)] string FileName);

        /// <summary>
        /// Starts a raw image transfer that AddImageData continues and StopAddImage ends, so the
        /// three calls should be made in that order. Every size is a 16-bit short, so width, height
        /// and resolutions above 32767 cannot be passed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(24)]
        public virtual extern int StartAddImage([In] short w, [In] short h, [In] short bpp, [In] short xres, [In] short yres, [In] short align);

        /// <summary>
        /// vSafeArray is marshalled as a VARIANT, so it should hold an array the COM side can read
        /// as a SAFEARRAY. lineStart, lineLen and dataSize are shorts as well, which caps each
        /// chunk at 32767.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(25)]
        public virtual extern int AddImageData([In] short lineStart, [In] short lineLen, [In, MarshalAs(UnmanagedType.Struct)] object vSafeArray, [In] short dataSize);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(26)]
        public virtual extern int StopAddImage();

        /// <summary>
        /// Flag is a plain int with no enum alias, unlike Recognize and Proof, so the compiler
        /// accepts any value and all checking is left to the server.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(33)]
        public virtual extern int ZoneImage([In] int Flag);

        /// <summary>
        /// RM_PROCESSALL recognises every page. RM_PROCESSNOTREC recognises only pages not yet
        /// recognised, going by the names.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(43)]
        public virtual extern int Recognize([In, ComAliasName("Omnipage16.RECMODE")] RECMODE Flag);

        /// <summary>
        /// Both arguments are strings marshalled in declaration order, so swapping the image and
        /// text paths still compiles and the mistake only shows at run time.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(44)]
        public virtual extern int ProcessImage([In, MarshalAs(UnmanagedType.BStr)] string ImageFilename, [In, MarshalAs(UnmanagedType.BStr)] string TextFilename);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(53)]
        public virtual extern int Proof([In, ComAliasName("Omnipage16.eProofReadFlag")] eProofReadFlag Flag);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(66)]
        public virtual extern int ExportDocument([In, MarshalAs(UnmanagedType.BStr)] string FileName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(70)]
        public virtual extern int ExportImageFiles([In, MarshalAs(UnmanagedType.BStr)] string FileName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(80)]
        public virtual extern int LoadSettings([In, MarshalAs(UnmanagedType.BStr)] string FileName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(81)]
        public virtual extern int SaveSettings([In, MarshalAs(UnmanagedType.BStr)] string FileName);

        /// <summary>
        /// Returns void and takes an untyped int Flag, so neither a result code nor the compiler
        /// reports a bad flag; only an exception from a failing HRESULT would.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(82)]
        public virtual extern void OptionsDialog([In] int Flag);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(93)]
        public virtual extern int ExecuteWorkflow([In, MarshalAs(UnmanagedType.BStr)] string WorkflowFileName);

        /// <summary>
        /// From here on, explicit implementations of IProcess repeat the public methods above and
        /// add the properties. Callers must cast to IProcess to reach the properties, because this
        /// class exposes them only through the interface.
        /// </summary>
        extern bool IProcess.AutoSave {
            // Each accessor is its own InternalCall, so every read and every write is a separate
            // round trip to the server; [param: In] marks the new value as passed in only.
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// A call through an IProcess reference lands on these explicit members, while the same
        /// call on a ProcObjClass reference resolves to the public method with the DispId above;
        /// both forms must keep matching signatures.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern int IProcess.CreateDocument();

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern int IProcess.OpenDocument([In, MarshalAs(UnmanagedType.BStr)] string FileName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern int IProcess.SaveDocument([In, MarshalAs(UnmanagedType.BStr)] string FileName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern int IProcess.PrintImages([In] short FirstPage, [In] short LastPage);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern int IProcess.PrintText([In] short FirstPage, [In] short LastPage);

        /// <summary>
        /// TTSStatus has only a getter, so it cannot be assigned even through IProcess, whereas
        /// TTSEnabled below has both a getter and a setter.
        /// </summary>
        extern bool IProcess.TTSStatus {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern bool IProcess.TTSEnabled {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern int IProcess.ReadDocument([In] short Page);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern int IProcess.StopReading();

        /// <summary>
        /// DocModifiedFlag has no setter and no managed field behind it, so each read asks the
        /// server again and the value can differ between two reads.
        /// </summary>
        extern bool IProcess.DocModifiedFlag {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// PageCount is an int while every page argument in this class is a short, so a count above
        /// 32767 cannot be passed back as a page number; for a count of 40000, (short)(count - 1)
        /// wraps to -25537.
        /// </summary>
        extern int IProcess.PageCount {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IProcess.ImportImage([In, MarshalAs(UnmanagedType.BStr)] string FileName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern int IProcess.LoadImages([In, MarshalAs(UnmanagedType.BStr)] string FileName);

        /// <summary>
        /// ComAliasName keeps the type-library alias name for tools; it does not change how the
        /// value is marshalled as an enum.
        /// </summary>
        [ComAliasName("Omnipage16.IMGSRC")]
        extern IMGSRC IProcess.ImageSource {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: ComAliasName("Omnipage16.IMGSRC")]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In, ComAliasName("Omnipage16.IMGSRC")]
            set;
        }

        /// <summary>
        /// The property shares its name with its enum type INSERTMODE; C# still resolves
        /// IProcess.INSERTMODE to the property and INSERTMODE in type position to the enum, so
        /// renaming either one changes what each occurrence binds to.
        /// </summary>
        [ComAliasName("Omnipage16.INSERTMODE")]
        extern INSERTMODE IProcess.INSERTMODE {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: ComAliasName("Omnipage16.INSERTMODE")]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In, ComAliasName("Omnipage16.INSERTMODE")]
            set;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern int IProcess.StartAddImage([In] short w, [In] short h, [In] short bpp, [In] short xres, [In] short yres, [In] short align);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern int IProcess.AddImageData([In] short lineStart, [In] short lineLen, [In, MarshalAs(UnmanagedType.Struct)] object vSafeArray, [In] short dataSize);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern int IProcess.StopAddImage();

        [ComAliasName("Omnipage16.LYTDESCR")]
        extern LYTDESCR IProcess.LayoutDescription {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: ComAliasName("Omnipage16.LYTDESCR")]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In, ComAliasName("Omnipage16.LYTDESCR")]
            set;
        }

        /// <summary>
        /// Each get marshals the server's BSTR into a new managed string, so editing text obtained
        /// from it changes nothing on the server until the result is assigned back through the
        /// setter.
        /// </summary>
        extern string IProcess.TemplateFilename {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }

        extern bool IProcess.AutoZoneState {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern int IProcess.ZoneImage([In] int Flag);

        /// <summary>
        /// RejectSymbol is a 16-bit short rather than a string or char, so its value travels as a
        /// number; anything above 32767 needs an explicit cast that wraps to a negative value.
        /// </summary>
        extern short IProcess.RejectSymbol {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        extern string IProcess.UserDictionary {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }

        extern string IProcess.TrainingFile {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern int IProcess.Recognize([In, ComAliasName("Omnipage16.RECMODE")] RECMODE Flag);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern int IProcess.ProcessImage([In, MarshalAs(UnmanagedType.BStr)] string ImageFilename, [In, MarshalAs(UnmanagedType.BStr)] string TextFilename);

        /// <summary>
        /// Returned as a raw IDispatch object, so callers must cast it or use late binding to reach
        /// its members.
        /// </summary>
        extern object IProcess.Languages {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        extern bool IProcess.AutoRotation {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// The enum travels as its underlying integer, and C# allows any integer cast to an enum
        /// type, so nothing on the managed side rejects a value that is not one of RETAINCOLOROPT's
        /// defined members.
        /// </summary>
        [ComAliasName("Omnipage16.RETAINCOLOROPT")]
        extern RETAINCOLOROPT IProcess.RetainColor {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: ComAliasName("Omnipage16.RETAINCOLOROPT")]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In, ComAliasName("Omnipage16.RETAINCOLOROPT")]
            set;
        }

        extern bool IProcess.AutoProof {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern int IProcess.Proof([In, ComAliasName("Omnipage16.eProofReadFlag")] eProofReadFlag Flag);

        [ComAliasName("Omnipage16.EXPTRG")]
        extern EXPTRG IProcess.ExportTarget {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: ComAliasName("Omnipage16.EXPTRG")]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In, ComAliasName("Omnipage16.EXPTRG")]
            set;
        }

        /// <summary>
        /// Marshalled as a VARIANT, so the setter takes whatever value type the COM side accepts.
        /// The compiler does not check the type.
        /// </summary>
        extern object IProcess.ExportTextFormat {
            // The getter returns whatever type the VARIANT held, so callers should test the
            // runtime type of the object before casting it to a specific type.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }

        [ComAliasName("Omnipage16.FMTLVL")]
        extern FMTLVL IProcess.ExportFormattingLevel {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: ComAliasName("Omnipage16.FMTLVL")]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In, ComAliasName("Omnipage16.FMTLVL")]
            set;
        }

        [ComAliasName("Omnipage16.EXPFILEOPT")]
        extern EXPFILEOPT IProcess.TextSeparation {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: ComAliasName("Omnipage16.EXPFILEOPT")]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In, ComAliasName("Omnipage16.EXPFILEOPT")]
            set;
        }

        extern bool IProcess.LaunchOnExport {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// Like Languages and Scanner, this is read-only and typed as object; the value is a
        /// runtime callable wrapper around a server object, and its members are reached only by
        /// casting it or by late binding.
        /// </summary>
        extern object IProcess.ExportTextFormats {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern int IProcess.ExportDocument([In, MarshalAs(UnmanagedType.BStr)] string FileName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern int IProcess.ExportImageFiles([In, MarshalAs(UnmanagedType.BStr)] string FileName);

        /// <summary>
        /// Marshalled as a VARIANT like ExportTextFormat rather than typed as an image-format
        /// interface, so any value compiles and only the server can refuse it.
        /// </summary>
        extern object IProcess.ExportImageFormat {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }

        [ComAliasName("Omnipage16.IMGFILEOPT")]
        extern IMGFILEOPT IProcess.ImageSeparation {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: ComAliasName("Omnipage16.IMGFILEOPT")]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In, ComAliasName("Omnipage16.IMGFILEOPT")]
            set;
        }

        /// <summary>
        /// Indexer keyed by image format type. It returns an IDispatch object, accessed as
        /// ((IProcess)obj)[type].
        /// </summary>
        extern object IProcess.this[[In, ComAliasName("Omnipage16.IMAGEFORMATTYPE")] IMAGEFORMATTYPE type] {
            // The indexer has only a getter, so the entry returned for a given IMAGEFORMATTYPE
            // cannot be replaced through it; the key is marshalled as the enum's integer value.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// The settings file path goes over as a BSTR; the int result and any COMException from a
        /// failing HRESULT are the only failure signals, and LastError adds the text.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern int IProcess.LoadSettings([In, MarshalAs(UnmanagedType.BStr)] string FileName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern int IProcess.SaveSettings([In, MarshalAs(UnmanagedType.BStr)] string FileName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IProcess.OptionsDialog([In] int Flag);

        /// <summary>
        /// Read-only: the object comes from the server's getter each time, so callers cannot
        /// substitute their own scanner object through this property.
        /// </summary>
        extern object IProcess.Scanner {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// Read-only text from the COM server. The int results above give no text, so read this
        /// after a call whose result signals a problem.
        /// </summary>
        extern string IProcess.LastError {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
    }


}
