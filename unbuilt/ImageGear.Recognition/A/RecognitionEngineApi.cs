/*
 * Binds the stdcall functions exported by two native modules that are already loaded, an engine
 * module and a document module, to static delegate fields, so the rest of the recognition code can
 * call them like ordinary methods. LoadFunctions walks through a fixed list. For each field it
 * asks Bind to look up an export name in the right module through kernel32's GetProcAddress, and
 * Bind wraps the address in the matching Proc delegate type declared at the bottom of the class.
 * Every field is static, so one set of bindings is shared across the process, and each field stays
 * null until LoadFunctions has run past its line. Some pairs of fields are bound with the same
 * name index and differ only in how one argument is marshaled: a managed type in one, a raw IntPtr
 * in the other. Every delegate is declared StdCall and returns an int.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace A
{
    using ImageGear.Recognition;
    using ImageGear.Core;
    using ImageGear.Formats;
    using LoadedModule = UBB;
    using NativeStrings = LIE;
    using NativeLineOrder = NAE;
    using NativePadding = OAE;
    using NativeRgbOrder = PAE;
    using NativeImageIndex = QAE;
    using NativeOutputTarget = RAE;
    using NativeSaveStyle = SAE;
    using NativePoint = VAE;
    using NativeRect = YAE;
    using NativeBitmapInfo = WAE;
    using NativeZone = ZAE;
    using NativeFormatInfo = XAE;
    using NativeStatistics = CBE;
    using NativeCallback = GBE;

    /// <summary>
    /// Has no instance members: every field, method and nested delegate type is static or a type
    /// declaration. A second LoadFunctions call therefore overwrites every binding with delegates
    /// taken from whichever modules it is given that time.
    /// </summary>
    internal class RecognitionEngineApi
    {
        #region Recognition Engine DLL function wrappers (Win32)

        #region kernel32.dll

        /// <summary>
        /// Win32 GetProcAddress returns the address of a named export in a loaded module, or
        /// IntPtr.Zero when the module has no export by that name. The first argument is the module
        /// handle even though it is named hwnd. The name is marshaled as LPStr because export names
        /// are looked up as ANSI strings, and kernel32 has no wide-character form of this call.
        /// </summary>
        [DllImport("kernel32")]
        public static extern IntPtr GetProcAddress(IntPtr hwnd, [MarshalAs(UnmanagedType.LPStr)]
            string _text);

        #endregion

        #region Function Pointers
        /// <summary>
        /// Each delegate field stays null until LoadFunctions assigns it, and invoking it earlier
        /// throws NullReferenceException. The fields are public on an internal class, so any code
        /// in the assembly can read or replace them, and the last assignment is the one callers
        /// see.
        /// </summary>
        public static InitDocumentLibraryProc InitDocumentLibrary;
        public static QuitDocumentLibraryProc QuitDocumentLibrary;
        /// <summary>
        /// InitEngine and the other engine-side fields are resolved in the engine module.
        /// InitDocumentLibrary, QuitDocumentLibrary and the document group further down are
        /// resolved in the document module, as the Bind calls in LoadFunctions show.
        /// </summary>
        public static InitEngineProc InitEngine;
        public static QuitEngineProc QuitEngine;
        public static SetLicenseProc SetLicense;
        /// <summary>
        /// GetErrorInfo and GetErrorInfoPtr are bound with the same name index and differ only in
        /// the description buffer. One takes a StringBuilder that the marshaler allocates and
        /// copies back. The other takes a raw IntPtr to memory that the caller allocates and frees
        /// itself.
        /// </summary>
        public static GetErrorInfoProc GetErrorInfo;
        public static GetErrorInfoPtrProc GetErrorInfoPtr;
        public static GetLastErrorProc GetLastError;
        public static SetBitmapLayoutProc SetBitmapLayout;
        public static GetPaletteFlagProc GetPaletteFlag;
        /// <summary>
        /// SetPalettePtr passes the palette as an unmanaged address and SetPalette passes it as a
        /// managed byte array. LoadFunctions resolves both with the same name index.
        /// </summary>
        public static SetPalettePtrProc SetPalettePtr;
        public static SetPaletteProc SetPalette;
        public static GetPaletteProc GetPalette;
        /// <summary>
        /// CreateImageFromBitmap, LoadImageFile and CreateImageFromBuffer each hand back an image
        /// handle through an out IntPtr. Most image, zone and letter functions below take that
        /// handle as their hImg argument.
        /// </summary>
        public static CreateImageFromBitmapProc CreateImageFromBitmap;
        public static LoadImageFileProc LoadImageFile;
        public static FreeImageProc FreeImage;
        public static SaveImageFileProc SaveImageFile;
        public static GetBitmapInfoProc GetBitmapInfo;
        public static SetImageBufferProc SetImageBuffer;
        public static CreateImageFromBufferProc CreateImageFromBuffer;
        public static SaveRecognitionDataProc SaveRecognitionData;

        /// <summary>
        /// OpenDocument through CloseDocument are all resolved in the document module. They pass
        /// the document as an IntPtr, which OpenDocument and CreateDocument return through their
        /// out parameter.
        /// </summary>
        public static OpenDocumentProc OpenDocument;
        public static CreateDocumentProc CreateDocument;
        public static SaveDocumentProc SaveDocument;
        public static GetDocumentPageCountProc GetDocumentPageCount;
        public static InsertDocumentPageProc InsertDocumentPage;
        public static UpdateDocumentPageProc UpdateDocumentPage;
        public static RemoveDocumentPageProc RemoveDocumentPage;
        public static MoveDocumentPageProc MoveDocumentPage;
        public static ExportDocumentProc ExportDocument;
        public static CloseDocumentProc CloseDocument;
        public static GetCodePageProc GetCodePage;
        public static SetCodePageProc SetCodePage;
        public static SetOutputLevelProc SetOutputLevel;
        public static GetOutputLevelProc GetOutputLevel;
        public static SetMissingSymbolProc SetMissingSymbol;
        public static GetMissingSymbolProc GetMissingSymbol;
        public static SetRejectionSymbolProc SetRejectionSymbol;
        public static GetRejectionSymbolProc GetRejectionSymbol;
        /// <summary>
        /// GetFirstCodePage and GetNextCodePage take no session id. Each fills a caller-supplied
        /// StringBuilder whose size is passed alongside it.
        /// </summary>
        public static GetMissingCharactersProc GetMissingCharacters;
        public static GetFirstCodePageProc GetFirstCodePage;
        public static GetNextCodePageProc GetNextCodePage;
        public static GetCodePageInfoProc GetCodePageInfo;
        public static SetOutputFormatProc SetOutputFormat;
        public static GetOutputFormatProc GetOutputFormat;
        public static GetFirstOutputFormatProc GetFirstOutputFormat;
        public static GetNextOutputFormatProc GetNextOutputFormat;
        public static GetOutputFormatInfoProc GetOutputFormatInfo;
        public static ConvertCodeToUnicodeProc ConvertCodeToUnicode;
        public static ConvertUnicodeToCodeProc ConvertUnicodeToCode;
        public static SetLanguagesProc SetLanguages;
        public static GetLanguagesProc GetLanguages;
        public static SetLanguageDetectionProc SetLanguageDetection;
        public static GetLanguageDetectionProc GetLanguageDetection;
        public static GetDetectedLanguagesProc GetDetectedLanguages;
        public static ManageLanguageProc ManageLanguage;
        public static GetCheckSubsystemProc GetCheckSubsystem;
        public static SetCheckSubsystemProc SetCheckSubsystem;
        public static GetSpellLanguageProc GetSpellLanguage;
        public static SetSpellLanguageProc SetSpellLanguage;
        public static GetFirstSpellLanguageProc GetFirstSpellLanguage;
        public static GetNextSpellLanguageProc GetNextSpellLanguage;
        public static GetUserDictionariesProc GetUserDictionaries;
        public static SetUserDictionariesProc SetUserDictionaries;
        public static GetFilterPlusProc GetFilterPlus;
        public static SetFilterPlusProc SetFilterPlus;
        public static GetLanguagesPlusProc GetLanguagesPlus;
        public static SetLanguagesPlusProc SetLanguagesPlus;
        public static GetCharacterFilterProc GetCharacterFilter;
        public static SetCharacterFilterProc SetCharacterFilter;
        public static GetFillingMethodProc GetFillingMethod;
        public static SetFillingMethodProc SetFillingMethod;
        public static GetCorrectionModeProc GetCorrectionMode;
        public static SetCorrectionModeProc SetCorrectionMode;
        public static GetDecompositionMethodProc GetDecompositionMethod;
        public static SetDecompositionMethodProc SetDecompositionMethod;
        public static GetEnableFlagProc GetEnableFlag;
        public static SetEnableFlagProc SetEnableFlag;
        public static GetForceSingleColumnProc GetForceSingleColumn;
        public static SetForceSingleColumnProc SetForceSingleColumn;
        /// <summary>
        /// The zone functions take an image handle instead of a session id; only LocateZones takes
        /// both. GetZone and UpdateZone also take an image index and a zone number.
        /// </summary>
        public static GetZoneCountProc GetZoneCount;
        public static GetZoneProc GetZone;
        public static UpdateZoneProc UpdateZone;
        public static DeleteZonesProc DeleteZones;
        public static LoadZonesProc LoadZones;
        public static SaveZonesProc SaveZones;
        public static LocateZonesProc LocateZones;
        public static CheckZoneProc CheckZone;
        public static ResetImageProc ResetImage;
        public static GetModulesProc GetModules;
        public static SetFaxModeProc SetFaxMode;
        public static GetFaxModeProc GetFaxMode;
        public static SetDeskewModeProc SetDeskewMode;
        public static GetDeskewModeProc GetDeskewMode;
        public static SetModeFlagProc SetModeFlag;
        public static GetModeFlagProc GetModeFlag;
        public static SetInvertModeProc SetInvertMode;
        public static GetInvertModeProc GetInvertMode;
        public static SetRotationModeProc SetRotationMode;
        public static GetRotationModeProc GetRotationMode;
        public static SetConversionModeProc SetConversionMode;
        public static GetConversionModeProc GetConversionMode;
        public static SetBWConversionModeProc SetBWConversionMode;
        public static GetBWConversionModeProc GetBWConversionMode;
        public static SetBrightnessProc SetBrightness;
        public static GetBrightnessProc GetBrightness;
        public static SetThresholdProc SetThreshold;
        public static GetThresholdProc GetThreshold;
        public static SetResolutionEnhancementProc SetResolutionEnhancement;
        public static GetResolutionEnhancementProc GetResolutionEnhancement;
        public static SetSlopeProc SetSlope;
        public static GetSlopeProc GetSlope;
        public static GetStatisticsProc GetStatistics;
        public static GetImageInfoProc GetImageInfo;
        /// <summary>
        /// CropImage takes the rectangle by ref. CropImagePtr takes a raw pointer and is bound with
        /// the same name index.
        /// </summary>
        public static CropImageProc CropImage;
        public static CropImagePtrProc CropImagePtr;
        public static DeskewImageProc DeskewImage;
        public static PreprocessImageProc PreprocessImage;
        public static CheckBlankImageProc CheckBlankImage;
        public static NormalizeImageProc NormalizeImage;
        public static DetectSkewAndOrientationProc DetectSkewAndOrientation;
        /// <summary>
        /// EraseImageArea and EraseImageAreaPtr follow the same ref-versus-pointer pairing as the
        /// crop functions.
        /// </summary>
        public static EraseImageAreaProc EraseImageArea;
        public static EraseImageAreaPtrProc EraseImageAreaPtr;
        public static RotateImageProc RotateImage;
        public static ApplyImageChangesProc ApplyImageChanges;
        public static GetKeepImageProc GetKeepImage;
        public static ConvertImageProc ConvertImage;
        /// <summary>
        /// TransformPoints and TransformRects are resolved with the same name index. Their
        /// delegates differ in whether the ref argument is a NativePoint or a NativeRect.
        /// </summary>
        public static TransformPointsProc TransformPoints;
        public static TransformRectsProc TransformRects;
        public static GetImageAreaBytesProc GetImageAreaBytes;
        public static SetWorkBufferProc SetWorkBuffer;
        public static ReleaseWorkBufferProc ReleaseWorkBuffer;
        /// <summary>
        /// GetImageFillingMethodPtr is the pointer twin of GetImageFillingMethod, where the result
        /// arrives through a caller-supplied address instead of an out enum.
        /// </summary>
        public static GetImageFillingMethodProc GetImageFillingMethod;
        public static GetImageFillingMethodPtrProc GetImageFillingMethodPtr;
        public static ClearRecognitionResultProc ClearRecognitionResult;
        public static GetLettersProc GetLetters;
        public static SetLettersProc SetLetters;
        public static GetChoicesProc GetChoices;
        public static GetSuggestionsProc GetSuggestions;
        public static GetColoursProc GetColours;
        public static FreeLettersProc FreeLetters;
        /// <summary>
        /// SetCallback hands a managed delegate to native code. The caller has to keep that
        /// delegate object reachable for as long as the native side may call it, because the
        /// garbage collector does not see native references to it.
        /// </summary>
        public static SetCallbackProc SetCallback;
        public static LoadDocumentSettingsProc LoadDocumentSettings;
        public static SaveDocumentSettingsProc SaveDocumentSettings;
        public static ClearSettingsProc ClearSettings;
        public static RestoreSettingsProc RestoreSettings;
        public static LoadSettingsProc LoadSettings;
        public static SaveSettingsProc SaveSettings;
        public static MergeSettingsProc MergeSettings;
        public static SaveSettingsTreeProc SaveSettingsTree;
        public static FindSettingProc FindSetting;
        public static GetIntSettingProc GetIntSetting;
        public static SetIntSettingProc SetIntSetting;
        public static ResetSettingsProc ResetSettings;
        public static SetSettingsFileProc SetSettingsFile;
        public static GetSettingsFileProc GetSettingsFile;
        /// <summary>
        /// OpenUserDictionaryPtr lets the default section be passed as a raw pointer.
        /// OpenUserDictionary passes it as a marshaled string, and both share one name index.
        /// </summary>
        public static OpenUserDictionaryProc OpenUserDictionary;
        public static OpenUserDictionaryPtrProc OpenUserDictionaryPtr;
        public static CloseUserDictionaryProc CloseUserDictionary;
        public static FlushUserDictionaryProc FlushUserDictionary;
        public static SaveUserDictionaryProc SaveUserDictionary;
        public static AddUserDictionaryItemProc AddUserDictionaryItem;
        public static DeleteUserDictionaryItemProc DeleteUserDictionaryItem;
        public static GetFirstUserDictionaryItemProc GetFirstUserDictionaryItem;
        public static GetNextUserDictionaryItemProc GetNextUserDictionaryItem;
        public static GetFirstUserDictionarySectionProc GetFirstUserDictionarySection;
        public static GetNextUserDictionarySectionProc GetNextUserDictionarySection;
        public static IsUserDictionaryChangedProc IsUserDictionaryChanged;
        public static SetTradeoffProc SetTradeoff;
        public static GetTradeoffProc GetTradeoff;
        public static ExportPagesProc ExportPages;
        public static GetDirectTextFormatProc GetDirectTextFormat;
        public static SetDirectTextFormatProc SetDirectTextFormat;
        public static GetTimeoutProc GetTimeout;
        /// <summary>
        /// SetTimeout is the last field, and it is also the last one LoadFunctions assigns.
        /// </summary>
        public static SetTimeoutProc SetTimeout;
        #endregion

        #endregion

        #region Function binding

        /// <summary>
        /// This is the error code reported when a requested export cannot be found in its module.
        /// It is built by casting an integer to ImGearErrorCodes.
        /// </summary>
        private const ImGearErrorCodes MissingEntryPointError = (ImGearErrorCodes)35;

        /// <summary>
        /// Resolves functionName in the given module and wraps the address in a delegate of type T.
        /// T has to be a non-generic delegate type whose signature matches the export.
        /// Marshal.GetDelegateForFunctionPointer builds the call purely from typeof(T), so a wrong
        /// argument list is not detected here and leads to undefined behaviour at call time.
        /// Example: Bind&lt;FreeImageProc&gt;(engineModule, name) returns a FreeImageProc that
        /// forwards its single IntPtr to the export's address.
        /// </summary>
        private static T Bind<T>(LoadedModule module, string functionName) where T : class
        {
            // The first GetProcAddress argument is read from the module's E member. Every lookup
            // that LoadFunctions makes passes through this line.
            IntPtr address = GetProcAddress(module.E, functionName);
            // IntPtr.Zero is GetProcAddress's failure result, for example when the name is
            // exported by the other module and not by this one.
            if (address == IntPtr.Zero)
            {
                // Passes MissingEntryPointError to ImGearException.ThrowError with a message
                // formed by appending the requested name to the string returned by
                // NativeStrings.B(1209). This lets the message identify which export was missing.
                ImGearException.ThrowError(MissingEntryPointError, NativeStrings.B(1209) + functionName);
            }
            // GetDelegateForFunctionPointer is declared to return Delegate. The cast goes through
            // object because C# allows no direct explicit conversion from Delegate to a type
            // parameter constrained only to class. The runtime cast matches because the delegate
            // is created as typeof(T).
            return (T)(object)Marshal.GetDelegateForFunctionPointer(address, typeof(T));
        }

        /// <summary>
        /// Assigns every delegate field with one Bind call each, in the order written, taking each
        /// export name from NativeStrings.B by index. Both modules must already be loaded, since
        /// only their existing handles are consulted. Suppose ThrowError raises an exception for a
        /// missing name. The fields bound before that point then hold their new delegates, and
        /// those after it keep their previous values, which are null on the first call.
        /// </summary>
        public static void LoadFunctions(LoadedModule engineModule, LoadedModule documentModule)
        {
            // The two document-library lifetime functions come from documentModule. The bindings
            // that follow switch to engineModule.
            InitDocumentLibrary = Bind<InitDocumentLibraryProc>(documentModule, NativeStrings.B(1250));
            QuitDocumentLibrary = Bind<QuitDocumentLibraryProc>(documentModule, NativeStrings.B(1275));
            InitEngine = Bind<InitEngineProc>(engineModule, NativeStrings.B(1298));
            QuitEngine = Bind<QuitEngineProc>(engineModule, NativeStrings.B(1317));
            SetLicense = Bind<SetLicenseProc>(engineModule, NativeStrings.B(1334));
            GetErrorInfo = Bind<GetErrorInfoProc>(engineModule, NativeStrings.B(1365));
            // GetErrorInfoPtr uses the same index as GetErrorInfo. If B returns equal names for
            // equal indices, both delegates target one export and differ only in how the
            // description buffer is marshaled.
            GetErrorInfoPtr = Bind<GetErrorInfoPtrProc>(engineModule, NativeStrings.B(1365));
            GetLastError = Bind<GetLastErrorProc>(engineModule, NativeStrings.B(1404));
            SetBitmapLayout = Bind<SetBitmapLayoutProc>(engineModule, NativeStrings.B(1439));
            GetPaletteFlag = Bind<GetPaletteFlagProc>(engineModule, NativeStrings.B(1472));
            SetPalette = Bind<SetPaletteProc>(engineModule, NativeStrings.B(1505));
            // SetPalettePtr reuses the SetPalette index, giving a pointer-based view of the same
            // lookup.
            SetPalettePtr = Bind<SetPalettePtrProc>(engineModule, NativeStrings.B(1505));
            GetPalette = Bind<GetPaletteProc>(engineModule, NativeStrings.B(1540));
            CreateImageFromBitmap = Bind<CreateImageFromBitmapProc>(engineModule, NativeStrings.B(1575));
            LoadImageFile = Bind<LoadImageFileProc>(engineModule, NativeStrings.B(1600));
            FreeImage = Bind<FreeImageProc>(engineModule, NativeStrings.B(1627));
            SaveImageFile = Bind<SaveImageFileProc>(engineModule, NativeStrings.B(1650));
            GetBitmapInfo = Bind<GetBitmapInfoProc>(engineModule, NativeStrings.B(1677));
            SetImageBuffer = Bind<SetImageBufferProc>(engineModule, NativeStrings.B(1712));
            CreateImageFromBuffer = Bind<CreateImageFromBufferProc>(engineModule, NativeStrings.B(1737));
            SaveRecognitionData = Bind<SaveRecognitionDataProc>(engineModule, NativeStrings.B(1770));
            // The document operations from here to CloseDocument are looked up in documentModule.
            // Bind searches only the module it is given, so the module argument on each line has
            // to stay as written.
            OpenDocument = Bind<OpenDocumentProc>(documentModule, NativeStrings.B(1799));
            CreateDocument = Bind<CreateDocumentProc>(documentModule, NativeStrings.B(1826));
            SaveDocument = Bind<SaveDocumentProc>(documentModule, NativeStrings.B(1849));
            GetDocumentPageCount = Bind<GetDocumentPageCountProc>(documentModule, NativeStrings.B(1872));
            InsertDocumentPage = Bind<InsertDocumentPageProc>(documentModule, NativeStrings.B(1903));
            UpdateDocumentPage = Bind<UpdateDocumentPageProc>(documentModule, NativeStrings.B(1930));
            RemoveDocumentPage = Bind<RemoveDocumentPageProc>(documentModule, NativeStrings.B(1957));
            MoveDocumentPage = Bind<MoveDocumentPageProc>(documentModule, NativeStrings.B(1984));
            ExportDocument = Bind<ExportDocumentProc>(documentModule, NativeStrings.B(2007));
            CloseDocument = Bind<CloseDocumentProc>(documentModule, NativeStrings.B(2038));
            // The code page functions are engine exports. The output level functions after them,
            // and later the output format ones, are document exports, so the module argument
            // changes from line to line in this stretch.
            GetCodePage = Bind<GetCodePageProc>(engineModule, NativeStrings.B(2061));
            SetCodePage = Bind<SetCodePageProc>(engineModule, NativeStrings.B(2094));
            SetOutputLevel = Bind<SetOutputLevelProc>(documentModule, NativeStrings.B(2127));
            GetOutputLevel = Bind<GetOutputLevelProc>(documentModule, NativeStrings.B(2162));
            SetMissingSymbol = Bind<SetMissingSymbolProc>(engineModule, NativeStrings.B(2197));
            GetMissingSymbol = Bind<GetMissingSymbolProc>(engineModule, NativeStrings.B(2238));
            SetRejectionSymbol = Bind<SetRejectionSymbolProc>(engineModule, NativeStrings.B(2279));
            GetRejectionSymbol = Bind<GetRejectionSymbolProc>(engineModule, NativeStrings.B(2324));
            GetMissingCharacters = Bind<GetMissingCharactersProc>(engineModule, NativeStrings.B(2369));
            GetFirstCodePage = Bind<GetFirstCodePageProc>(engineModule, NativeStrings.B(2404));
            GetNextCodePage = Bind<GetNextCodePageProc>(engineModule, NativeStrings.B(2447));
            GetCodePageInfo = Bind<GetCodePageInfoProc>(engineModule, NativeStrings.B(2488));
            // The five output format lookups, including the enumeration pair and
            // GetOutputFormatInfo, all use documentModule.
            SetOutputFormat = Bind<SetOutputFormatProc>(documentModule, NativeStrings.B(2529));
            GetOutputFormat = Bind<GetOutputFormatProc>(documentModule, NativeStrings.B(2568));
            GetFirstOutputFormat = Bind<GetFirstOutputFormatProc>(documentModule, NativeStrings.B(2607));
            GetNextOutputFormat = Bind<GetNextOutputFormatProc>(documentModule, NativeStrings.B(2656));
            GetOutputFormatInfo = Bind<GetOutputFormatInfoProc>(documentModule, NativeStrings.B(2703));
            ConvertCodeToUnicode = Bind<ConvertCodeToUnicodeProc>(engineModule, NativeStrings.B(2750));
            ConvertUnicodeToCode = Bind<ConvertUnicodeToCodeProc>(engineModule, NativeStrings.B(2805));
            SetLanguages = Bind<SetLanguagesProc>(engineModule, NativeStrings.B(2860));
            GetLanguages = Bind<GetLanguagesProc>(engineModule, NativeStrings.B(2893));
            SetLanguageDetection = Bind<SetLanguageDetectionProc>(engineModule, NativeStrings.B(2926));
            GetLanguageDetection = Bind<GetLanguageDetectionProc>(engineModule, NativeStrings.B(2987));
            GetDetectedLanguages = Bind<GetDetectedLanguagesProc>(engineModule, NativeStrings.B(3048));
            ManageLanguage = Bind<ManageLanguageProc>(engineModule, NativeStrings.B(3089));
            GetCheckSubsystem = Bind<GetCheckSubsystemProc>(engineModule, NativeStrings.B(3128));
            SetCheckSubsystem = Bind<SetCheckSubsystemProc>(engineModule, NativeStrings.B(3153));
            GetSpellLanguage = Bind<GetSpellLanguageProc>(engineModule, NativeStrings.B(3178));
            SetSpellLanguage = Bind<SetSpellLanguageProc>(engineModule, NativeStrings.B(3219));
            GetFirstSpellLanguage = Bind<GetFirstSpellLanguageProc>(engineModule, NativeStrings.B(3260));
            GetNextSpellLanguage = Bind<GetNextSpellLanguageProc>(engineModule, NativeStrings.B(3311));
            GetUserDictionaries = Bind<GetUserDictionariesProc>(engineModule, NativeStrings.B(3360));
            SetUserDictionaries = Bind<SetUserDictionariesProc>(engineModule, NativeStrings.B(3415));
            GetFilterPlus = Bind<GetFilterPlusProc>(engineModule, NativeStrings.B(3470));
            SetFilterPlus = Bind<SetFilterPlusProc>(engineModule, NativeStrings.B(3505));
            GetLanguagesPlus = Bind<GetLanguagesPlusProc>(engineModule, NativeStrings.B(3540));
            SetLanguagesPlus = Bind<SetLanguagesPlusProc>(engineModule, NativeStrings.B(3581));
            GetCharacterFilter = Bind<GetCharacterFilterProc>(engineModule, NativeStrings.B(3622));
            SetCharacterFilter = Bind<SetCharacterFilterProc>(engineModule, NativeStrings.B(3663));
            GetFillingMethod = Bind<GetFillingMethodProc>(engineModule, NativeStrings.B(3704));
            SetFillingMethod = Bind<SetFillingMethodProc>(engineModule, NativeStrings.B(3759));
            GetCorrectionMode = Bind<GetCorrectionModeProc>(engineModule, NativeStrings.B(3814));
            SetCorrectionMode = Bind<SetCorrectionModeProc>(engineModule, NativeStrings.B(3859));
            GetDecompositionMethod = Bind<GetDecompositionMethodProc>(engineModule, NativeStrings.B(3904));
            SetDecompositionMethod = Bind<SetDecompositionMethodProc>(engineModule, NativeStrings.B(3943));
            GetEnableFlag = Bind<GetEnableFlagProc>(engineModule, NativeStrings.B(3982));
            SetEnableFlag = Bind<SetEnableFlagProc>(engineModule, NativeStrings.B(4039));
            GetForceSingleColumn = Bind<GetForceSingleColumnProc>(engineModule, NativeStrings.B(4096));
            SetForceSingleColumn = Bind<SetForceSingleColumnProc>(engineModule, NativeStrings.B(4145));
            GetZoneCount = Bind<GetZoneCountProc>(engineModule, NativeStrings.B(4194));
            GetZone = Bind<GetZoneProc>(engineModule, NativeStrings.B(4227));
            UpdateZone = Bind<UpdateZoneProc>(engineModule, NativeStrings.B(4258));
            DeleteZones = Bind<DeleteZonesProc>(engineModule, NativeStrings.B(4287));
            LoadZones = Bind<LoadZonesProc>(engineModule, NativeStrings.B(4324));
            SaveZones = Bind<SaveZonesProc>(engineModule, NativeStrings.B(4353));
            LocateZones = Bind<LocateZonesProc>(engineModule, NativeStrings.B(4382));
            CheckZone = Bind<CheckZoneProc>(engineModule, NativeStrings.B(4413));
            ResetImage = Bind<ResetImageProc>(engineModule, NativeStrings.B(4438));
            GetModules = Bind<GetModulesProc>(engineModule, NativeStrings.B(4471));
            SetFaxMode = Bind<SetFaxModeProc>(engineModule, NativeStrings.B(4508));
            GetFaxMode = Bind<GetFaxModeProc>(engineModule, NativeStrings.B(4539));
            SetDeskewMode = Bind<SetDeskewModeProc>(engineModule, NativeStrings.B(4570));
            GetDeskewMode = Bind<GetDeskewModeProc>(engineModule, NativeStrings.B(4603));
            SetModeFlag = Bind<SetModeFlagProc>(engineModule, NativeStrings.B(4636));
            GetModeFlag = Bind<GetModeFlagProc>(engineModule, NativeStrings.B(4683));
            SetInvertMode = Bind<SetInvertModeProc>(engineModule, NativeStrings.B(4730));
            GetInvertMode = Bind<GetInvertModeProc>(engineModule, NativeStrings.B(4763));
            SetRotationMode = Bind<SetRotationModeProc>(engineModule, NativeStrings.B(4796));
            GetRotationMode = Bind<GetRotationModeProc>(engineModule, NativeStrings.B(4833));
            SetConversionMode = Bind<SetConversionModeProc>(engineModule, NativeStrings.B(4870));
            GetConversionMode = Bind<GetConversionModeProc>(engineModule, NativeStrings.B(4907));
            SetBWConversionMode = Bind<SetBWConversionModeProc>(engineModule, NativeStrings.B(4944));
            GetBWConversionMode = Bind<GetBWConversionModeProc>(engineModule, NativeStrings.B(4997));
            SetBrightness = Bind<SetBrightnessProc>(engineModule, NativeStrings.B(5050));
            GetBrightness = Bind<GetBrightnessProc>(engineModule, NativeStrings.B(5091));
            SetThreshold = Bind<SetThresholdProc>(engineModule, NativeStrings.B(5132));
            GetThreshold = Bind<GetThresholdProc>(engineModule, NativeStrings.B(5171));
            SetResolutionEnhancement = Bind<SetResolutionEnhancementProc>(engineModule, NativeStrings.B(5210));
            GetResolutionEnhancement = Bind<GetResolutionEnhancementProc>(engineModule, NativeStrings.B(5263));
            SetSlope = Bind<SetSlopeProc>(engineModule, NativeStrings.B(5316));
            GetSlope = Bind<GetSlopeProc>(engineModule, NativeStrings.B(5347));
            GetStatistics = Bind<GetStatisticsProc>(engineModule, NativeStrings.B(5378));
            GetImageInfo = Bind<GetImageInfoProc>(engineModule, NativeStrings.B(5413));
            CropImage = Bind<CropImageProc>(engineModule, NativeStrings.B(5442));
            // CropImagePtr is bound with the same index as CropImage on the line above.
            CropImagePtr = Bind<CropImagePtrProc>(engineModule, NativeStrings.B(5442));
            DeskewImage = Bind<DeskewImageProc>(engineModule, NativeStrings.B(5475));
            PreprocessImage = Bind<PreprocessImageProc>(engineModule, NativeStrings.B(5502));
            CheckBlankImage = Bind<CheckBlankImageProc>(engineModule, NativeStrings.B(5533));
            NormalizeImage = Bind<NormalizeImageProc>(engineModule, NativeStrings.B(5572));
            DetectSkewAndOrientation = Bind<DetectSkewAndOrientationProc>(engineModule, NativeStrings.B(5605));
            EraseImageArea = Bind<EraseImageAreaProc>(engineModule, NativeStrings.B(5640));
            // EraseImageAreaPtr is bound with the same index as EraseImageArea.
            EraseImageAreaPtr = Bind<EraseImageAreaPtrProc>(engineModule, NativeStrings.B(5640));
            RotateImage = Bind<RotateImageProc>(engineModule, NativeStrings.B(5675));
            ApplyImageChanges = Bind<ApplyImageChangesProc>(engineModule, NativeStrings.B(5702));
            GetKeepImage = Bind<GetKeepImageProc>(engineModule, NativeStrings.B(5737));
            ConvertImage = Bind<ConvertImageProc>(engineModule, NativeStrings.B(5790));
            TransformPoints = Bind<TransformPointsProc>(engineModule, NativeStrings.B(5825));
            // TransformRects reuses the TransformPoints index. Only the delegate type, and so the
            // struct type behind the ref argument, differs.
            TransformRects = Bind<TransformRectsProc>(engineModule, NativeStrings.B(5825));
            GetImageAreaBytes = Bind<GetImageAreaBytesProc>(engineModule, NativeStrings.B(5874));
            SetWorkBuffer = Bind<SetWorkBufferProc>(engineModule, NativeStrings.B(5907));
            ReleaseWorkBuffer = Bind<ReleaseWorkBufferProc>(engineModule, NativeStrings.B(5930));
            GetImageFillingMethod = Bind<GetImageFillingMethodProc>(engineModule, NativeStrings.B(5961));
            // GetImageFillingMethodPtr reuses the index of GetImageFillingMethod.
            GetImageFillingMethodPtr = Bind<GetImageFillingMethodPtrProc>(engineModule, NativeStrings.B(5961));
            ClearRecognitionResult = Bind<ClearRecognitionResultProc>(engineModule, NativeStrings.B(6008));
            GetLetters = Bind<GetLettersProc>(engineModule, NativeStrings.B(6055));
            SetLetters = Bind<SetLettersProc>(engineModule, NativeStrings.B(6084));
            GetChoices = Bind<GetChoicesProc>(engineModule, NativeStrings.B(6113));
            GetSuggestions = Bind<GetSuggestionsProc>(engineModule, NativeStrings.B(6146));
            GetColours = Bind<GetColoursProc>(engineModule, NativeStrings.B(6187));
            FreeLetters = Bind<FreeLettersProc>(engineModule, NativeStrings.B(6228));
            SetCallback = Bind<SetCallbackProc>(engineModule, NativeStrings.B(6245));
            // LoadDocumentSettings and SaveDocumentSettings are the last lookups made in
            // documentModule. Everything from ClearSettings onward resolves in engineModule.
            LoadDocumentSettings = Bind<LoadDocumentSettingsProc>(documentModule, NativeStrings.B(6278));
            SaveDocumentSettings = Bind<SaveDocumentSettingsProc>(documentModule, NativeStrings.B(6311));
            ClearSettings = Bind<ClearSettingsProc>(engineModule, NativeStrings.B(6344));
            RestoreSettings = Bind<RestoreSettingsProc>(engineModule, NativeStrings.B(6401));
            LoadSettings = Bind<LoadSettingsProc>(engineModule, NativeStrings.B(6458));
            SaveSettings = Bind<SaveSettingsProc>(engineModule, NativeStrings.B(6493));
            MergeSettings = Bind<MergeSettingsProc>(engineModule, NativeStrings.B(6528));
            SaveSettingsTree = Bind<SaveSettingsTreeProc>(engineModule, NativeStrings.B(6561));
            FindSetting = Bind<FindSettingProc>(engineModule, NativeStrings.B(6594));
            GetIntSetting = Bind<GetIntSettingProc>(engineModule, NativeStrings.B(6635));
            SetIntSetting = Bind<SetIntSettingProc>(engineModule, NativeStrings.B(6670));
            ResetSettings = Bind<ResetSettingsProc>(engineModule, NativeStrings.B(6705));
            SetSettingsFile = Bind<SetSettingsFileProc>(engineModule, NativeStrings.B(6736));
            GetSettingsFile = Bind<GetSettingsFileProc>(engineModule, NativeStrings.B(6785));
            OpenUserDictionary = Bind<OpenUserDictionaryProc>(engineModule, NativeStrings.B(6834));
            // OpenUserDictionaryPtr reuses the OpenUserDictionary index.
            OpenUserDictionaryPtr = Bind<OpenUserDictionaryPtrProc>(engineModule, NativeStrings.B(6834));
            CloseUserDictionary = Bind<CloseUserDictionaryProc>(engineModule, NativeStrings.B(6879));
            FlushUserDictionary = Bind<FlushUserDictionaryProc>(engineModule, NativeStrings.B(6922));
            SaveUserDictionary = Bind<SaveUserDictionaryProc>(engineModule, NativeStrings.B(6967));
            AddUserDictionaryItem = Bind<AddUserDictionaryItemProc>(engineModule, NativeStrings.B(6990));
            DeleteUserDictionaryItem = Bind<DeleteUserDictionaryItemProc>(engineModule, NativeStrings.B(7019));
            GetFirstUserDictionaryItem = Bind<GetFirstUserDictionaryItemProc>(engineModule, NativeStrings.B(7054));
            GetNextUserDictionaryItem = Bind<GetNextUserDictionaryItemProc>(engineModule, NativeStrings.B(7093));
            GetFirstUserDictionarySection = Bind<GetFirstUserDictionarySectionProc>(engineModule, NativeStrings.B(7128));
            GetNextUserDictionarySection = Bind<GetNextUserDictionarySectionProc>(engineModule, NativeStrings.B(7173));
            IsUserDictionaryChanged = Bind<IsUserDictionaryChangedProc>(engineModule, NativeStrings.B(7216));
            SetTradeoff = Bind<SetTradeoffProc>(engineModule, NativeStrings.B(7245));
            GetTradeoff = Bind<GetTradeoffProc>(engineModule, NativeStrings.B(7280));
            // ExportPages is looked up in engineModule, unlike ExportDocument, which was resolved
            // in documentModule.
            ExportPages = Bind<ExportPagesProc>(engineModule, NativeStrings.B(7315));
            GetDirectTextFormat = Bind<GetDirectTextFormatProc>(engineModule, NativeStrings.B(7350));
            SetDirectTextFormat = Bind<SetDirectTextFormatProc>(engineModule, NativeStrings.B(7385));
            GetTimeout = Bind<GetTimeoutProc>(engineModule, NativeStrings.B(7420));
            // This is the last binding. Once it returns without an exception, every delegate field
            // declared above has been assigned.
            SetTimeout = Bind<SetTimeoutProc>(engineModule, NativeStrings.B(7449));
        }

        #endregion

        #region Function pointer definitions
        /// <summary>
        /// Every delegate in this region is declared StdCall, under which the callee removes its
        /// own arguments from the stack. An argument list whose size differs from the export's
        /// therefore unbalances the stack. String parameters without MarshalAs use the attribute's
        /// default character set, which is ANSI.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int InitDocumentLibraryProc(string companyName, string profuctName);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int QuitDocumentLibraryProc();
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int InitEngineProc(string companyName, string profuctName);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int QuitEngineProc();
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int SetLicenseProc(string pLicenseFile, string pKey);
        /// <summary>
        /// The StringBuilder is marshaled as a writable buffer sized from its capacity, and its
        /// contents are copied back after the call. No input size is passed in, so give the builder
        /// enough capacity before calling. cbDesc comes back through out.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int GetErrorInfoProc(int errCode, int errCodeExt, string strDescExt, StringBuilder strDesc, out int cbDesc);
        /// <summary>
        /// This is the raw-pointer form of GetErrorInfoProc. The caller supplies an unmanaged
        /// buffer that it allocates and releases itself, and the marshaler neither copies nor pins
        /// anything behind that IntPtr.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int GetErrorInfoPtrProc(int errCode, int errCodeExt, string strDescExt, IntPtr strDesc, out int cbDesc);
        /// <summary>
        /// Unlike GetErrorInfoProc, here the buffer size goes in as cbDesc and the extended code
        /// comes out through errCodeExt.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int GetLastErrorProc(out int errCodeExt, StringBuilder strDesc, int cbDesc);
        /// <summary>
        /// The three layout values are passed by value as the aliased native types, so their sizes
        /// must match what the export expects.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int SetBitmapLayoutProc(int sid, NativeLineOrder Lineord, NativePadding Padding, NativeRgbOrder Rgbord);
        /// <summary>
        /// bPalette comes back as an int flag through out. It is not marshaled as bool.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int GetPaletteFlagProc(int sid, IntPtr hImg, NativeImageIndex imageIndex, out int bPalette);
        /// <summary>
        /// The palette is passed as a bare address. The caller owns that memory and must keep it
        /// valid for the duration of the call.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int SetPalettePtrProc(IntPtr hImg, IntPtr palette);
        /// <summary>
        /// A byte array is blittable, so the marshaler pins it and passes the address of its first
        /// element. No length is passed, so the array has to cover whatever extent the native side
        /// reads.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int SetPaletteProc(IntPtr hImg, byte[] palette);

        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int GetPaletteProc(int sid, IntPtr hImg, NativeImageIndex imageIndex, [In, Out]byte[] palette);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int CreateImageFromBitmapProc(int sid, IntPtr bitmap, ref NativeBitmapInfo imageInfo, out IntPtr hImg);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int LoadImageFileProc(int sid, string fileName, out IntPtr hImg, int page);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int FreeImageProc(IntPtr hImg);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int SaveImageFileProc(int sid, string pFilename, int Imgfileformat, IntPtr hImg, NativeImageIndex imageIndex, bool bAppend);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int GetBitmapInfoProc(int sid, ref NativeBitmapInfo pImg);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int SetImageBufferProc(int sid, IntPtr pBuff);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int CreateImageFromBufferProc(int sid, out IntPtr hImg);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int SaveRecognitionDataProc(int sid, IntPtr hImg, IntPtr pRDFileName);

        /// <summary>
        /// mode is an int passed through unchanged. The opened document handle returns through out.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int OpenDocumentProc(int sid, string documentFile, out IntPtr document, int mode);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int CreateDocumentProc(int sid, string documentFile, out IntPtr document);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int SaveDocumentProc(int sid, IntPtr document, string documentFile);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int GetDocumentPageCountProc(int sid, IntPtr document, out int pageCount);
        /// <summary>
        /// beforePage is an int position within the document, and the page itself is passed as a
        /// handle.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int InsertDocumentPageProc(int sid, IntPtr document, IntPtr page, int beforePage);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int UpdateDocumentPageProc(int sid, IntPtr document, int pageIndex, IntPtr page);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int RemoveDocumentPageProc(int sid, IntPtr document, int page);
        /// <summary>
        /// pageFrom and pageTo are both int positions within the same document handle.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int MoveDocumentPageProc(int sid, IntPtr document, int pageFrom, int pageTo);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int ExportDocumentProc(int sid, IntPtr document, string outputFile);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int CloseDocumentProc(int sid, IntPtr document);
        /// <summary>
        /// The StringBuilder's capacity should be at least cbCodePageName, because the marshaler
        /// sizes the native buffer from the capacity.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int GetCodePageProc(int sid, StringBuilder pCodePageName, int cbCodePageName);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int SetCodePageProc(int sid, string pCodePageName);
        /// <summary>
        /// The output level enum is passed by value at its underlying size.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int SetOutputLevelProc(int sid, ImGearRecOutputLevel outLevel);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int GetOutputLevelProc(int sid, out ImGearRecOutputLevel poutLevel);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int SetMissingSymbolProc(int sid, char MissSym);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int GetMissingSymbolProc(int sid, out char pMissSym);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int SetRejectionSymbolProc(int sid, char MissSym);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int GetRejectionSymbolProc(int sid, out char pMissSym);
        /// <summary>
        /// This follows the same StringBuilder-plus-size pattern as GetCodePageProc.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int GetMissingCharactersProc(int sid, StringBuilder pMissingChrs, int cbMissingChrs);
        /// <summary>
        /// Neither enumeration delegate takes a session id. Each call fills the caller's buffer,
        /// whose size is given in cbCodePageName.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int GetFirstCodePageProc(StringBuilder pCodePageName, int cbCodePageName);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int GetNextCodePageProc(StringBuilder pCodePageName, int cbCodePageName);
        /// <summary>
        /// The code page name goes in as an ANSI string, and the description and type come back
        /// through the buffer and the out enum.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int GetCodePageInfoProc(string pCodePageName, StringBuilder pDesc, int cbDesc, out ImGearRecOutputCodePageType pType);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int SetOutputFormatProc(int sid, string pFormatName);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int GetOutputFormatProc(int sid, StringBuilder pFormatName, int nameLength);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int GetFirstOutputFormatProc(StringBuilder pFormatName, int cbFormatName);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int GetNextOutputFormatProc(StringBuilder pFormatName, int cbFormatName);
        /// <summary>
        /// The format info struct is returned by value through out. The caller does not need to
        /// initialise it.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int GetOutputFormatInfoProc(string pFormatName, out NativeFormatInfo pInfo);
        /// <summary>
        /// ref byte hands the native side the address of a single byte variable, and bufLen is read
        /// and written through its own reference.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int ConvertCodeToUnicodeProc(int sid, ref byte Export, ref uint bufLen, out char pUnicode);
        /// <summary>
        /// pExport arrives through out as a single byte, and buffLen is passed by ref so it can be
        /// read and updated.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int ConvertUnicodeToCodeProc(int sid, char Unicode, out byte pExport, ref uint buffLen);
        /// <summary>
        /// An int array is marshaled as a pointer to its first element without a count. Its length
        /// must therefore cover whatever the native side reads or writes.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int SetLanguagesProc(int sid, [In, Out]int[] pLanguages);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int GetLanguagesProc(int sid, [In, Out]int[] pLanguages);
        /// <summary>
        /// bEnable is marshaled as a four-byte BOOL.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int SetLanguageDetectionProc(int sid, bool bEnable);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int GetLanguageDetectionProc(int sid, out bool bEnable);
        /// <summary>
        /// This takes a page handle instead of a session id. [Out] asks only for results to be
        /// copied back, though an int array is pinned either way.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int GetDetectedLanguagesProc(IntPtr hPage, [Out]int[] pLanguages);
        /// <summary>
        /// The [In] attributes on the two ints match the default direction for by-value parameters.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int ManageLanguageProc(int sid, [In]int action, [In]int language);

        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int GetCheckSubsystemProc(int sid, out int pChksubsystem);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int SetCheckSubsystemProc(int sid, int bChksubsystem);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int GetSpellLanguageProc(int sid, out ImGearRecLanguage pSpellLang);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int SetSpellLanguageProc(int sid, ImGearRecLanguage SpellLang);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int GetFirstSpellLanguageProc(out ImGearRecLanguage pLang);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int GetNextSpellLanguageProc(out ImGearRecLanguage pLang);
        /// <summary>
        /// buffers is a single StringBuilder while bufferCount is a count. dictCount returns how
        /// many dictionaries the native side reports.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int GetUserDictionariesProc(int sid, StringBuilder buffers, int bufferCount, out int dictCount);
        /// <summary>
        /// The buffer set is passed as one ANSI string together with its count.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int SetUserDictionariesProc(int sid, string buffers, int bufferCount);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int GetFilterPlusProc(int sid, StringBuilder pFilterPlus, int cbFilterPlus);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int SetFilterPlusProc(int sid, string pFilterPlus);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int GetLanguagesPlusProc(int sid, StringBuilder pLanguagesPlus, int cbLanguagesPlus);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int SetLanguagesPlusProc(int sid, string pLanguagesPlus);
        /// <summary>
        /// The character filter enum travels by value in the setter and through out in the getter.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int GetCharacterFilterProc(int sid, out ImGearRecFilter pGlfilter);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int SetCharacterFilterProc(int sid, ImGearRecFilter Glfilter);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int GetFillingMethodProc(int sid, out ImGearRecFillingMethod pfmtype);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int SetFillingMethodProc(int sid, ImGearRecFillingMethod fmtype);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int GetCorrectionModeProc(int sid, out int pCorrection);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int SetCorrectionModeProc(int sid, int bCorrection);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int GetDecompositionMethodProc(int sid, out ImGearRecDecompositionMethod pAlgorithm);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int SetDecompositionMethodProc(int sid, ImGearRecDecompositionMethod Algorithm);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int GetEnableFlagProc(int sid, out int bEnable);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int SetEnableFlagProc(int sid, int bEnable);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int GetForceSingleColumnProc(int sid, out int pbForceSingle);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int SetForceSingleColumnProc(int sid, int bForceSingle);
        /// <summary>
        /// The zone count is read per image handle, with no session id.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int GetZoneCountProc(IntPtr hImg, out int pn);
        /// <summary>
        /// ref passes one NativeZone by address, and nZone selects which zone on the image is
        /// meant.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int GetZoneProc(IntPtr hImg, NativeImageIndex imageIndex, ref NativeZone pZone, int nZone);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int UpdateZoneProc(IntPtr hImg, NativeImageIndex imageIndex, ref NativeZone pZone, int nZone);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int DeleteZonesProc(IntPtr hImg);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int LoadZonesProc(IntPtr hImg, string pFileName);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int SaveZonesProc(IntPtr hImg, string pFileName);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int LocateZonesProc(int sid, IntPtr hImg);
        /// <summary>
        /// CheckZone takes only the zone struct, with no session id and no image handle.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int CheckZoneProc(ref NativeZone zone);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int ResetImageProc(IntPtr hImg);
        /// <summary>
        /// This returns an unmanaged pointer and a size instead of a managed array, so reading the
        /// items is left to the caller through Marshal.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int GetModulesProc(out IntPtr ppModules, out int pSize);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int SetFaxModeProc(int sid, int bFaxed);
		
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int GetFaxModeProc(int sid, out int pbFaxed);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int SetDeskewModeProc(int sid, ImGearRecDeskewMode ImgDeskew);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int GetDeskewModeProc(int sid, out ImGearRecDeskewMode pImgDeskew);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int SetModeFlagProc(int sid, int bMode);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int GetModeFlagProc(int sid, out int lpbMode);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int SetInvertModeProc(int sid, ImGearRecInvertMode ImgInvert);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int GetInvertModeProc(int sid, out ImGearRecInvertMode pImgInvert);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int SetRotationModeProc(int sid, ImGearRecOrientationMode ImgRotate);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int GetRotationModeProc(int sid, out ImGearRecOrientationMode pImgRotate);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int SetConversionModeProc(int sid, ImGearRecReductionMode Conversion);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int GetConversionModeProc(int sid, out ImGearRecReductionMode pConversion);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int SetBWConversionModeProc(int sid, ImGearRecReductionMode BWConversion);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int GetBWConversionModeProc(int sid, out ImGearRecReductionMode pBWConversion);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int SetBrightnessProc(int sid, int Brightness);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int GetBrightnessProc(int sid, out int pBrightness);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int SetThresholdProc(int sid, int Threshold);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int GetThresholdProc(int sid, out int pThreshold);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int SetResolutionEnhancementProc(int sid, ImGearRecResEnhancementMode res);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int GetResolutionEnhancementProc(int sid, out ImGearRecResEnhancementMode res);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int SetSlopeProc(int sid, int iSlope);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int GetSlopeProc(int sid, out int pSlope);
        /// <summary>
        /// The statistics struct is filled in place through ref.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int GetStatisticsProc(int sid, ref NativeStatistics pStat);
        /// <summary>
        /// The image index chooses which of the handle's images the info struct describes.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int GetImageInfoProc(int sid, IntPtr hImg, NativeImageIndex imageIndex, ref NativeBitmapInfo pImg);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int CropImageProc(int sid, IntPtr hImg, ref NativeRect pRect);
        /// <summary>
        /// The pointer form accepts any unmanaged address, including IntPtr.Zero. The ref form
        /// above always passes the address of a real NativeRect.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int CropImagePtrProc(int sid, IntPtr hImg, IntPtr pRect);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int DeskewImageProc(int sid, IntPtr hImg, int iSlope);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int PreprocessImageProc(int sid, IntPtr hImg);
        /// <summary>
        /// The blank test result comes back as an int flag through out.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int CheckBlankImageProc(int sid, IntPtr hImg, out int isBlank);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int NormalizeImageProc(int sid, IntPtr hImg);
        /// <summary>
        /// One call returns two results: the slope as an int and the orientation as an enum.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int DetectSkewAndOrientationProc(int sid, IntPtr hImg, out int pSlope, out ImGearRecOrientationMode pImgRotate);
		
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int EraseImageAreaProc(int sid, IntPtr hImg, ref NativeRect pRect);
        
        /// <summary>
        /// This pointer twin of EraseImageAreaProc can be given IntPtr.Zero, which the ref form
        /// cannot express.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int EraseImageAreaPtrProc(int sid, IntPtr hImg, IntPtr pRect);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int RotateImageProc(int sid, IntPtr hImg, ImGearRecOrientationMode Rotation);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int ApplyImageChangesProc(int sid, IntPtr hImg);

        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int GetKeepImageProc(int sid, out int keepImage);
        /// <summary>
        /// All conversion parameters are passed explicitly, and a second image handle is returned
        /// through phImgOut, separate from hImgIn.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int ConvertImageProc(int sid, IntPtr hImgIn, ImGearRecReductionMode Conversion, int Brightness, int Threshold, ImGearRecResEnhancementMode resolenh, out IntPtr phImgOut);
        /// <summary>
        /// ref passes the address of one NativePoint, while nP carries a count. The source and
        /// destination indices pick which images' coordinate spaces are involved.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int TransformPointsProc(IntPtr hImg, NativeImageIndex sourceImage, NativeImageIndex destinationImage, int nP, ref NativePoint pPoint);
        /// <summary>
        /// This matches TransformPointsProc except that the ref argument is a NativeRect.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int TransformRectsProc(IntPtr hImg, NativeImageIndex sourceImage, NativeImageIndex destinationImage, int nP, ref NativeRect pRect);
        /// <summary>
        /// The rectangle is a raw pointer here, and the result is a 16-bit unsigned value returned
        /// through out.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int GetImageAreaBytesProc(int sid, IntPtr hImg, NativeImageIndex imageIndex, IntPtr pRect, ImGearRecOrientationMode ImgRotation, out ushort pBytes);
        /// <summary>
        /// The work buffer is a bare pointer, so the memory must stay valid while the native side
        /// may use it.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int SetWorkBufferProc(int sid, IntPtr pBuff);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int ReleaseWorkBufferProc(int sid);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int GetImageFillingMethodProc(int sid, IntPtr hImg, out ImGearRecFillingMethod pfm);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int GetImageFillingMethodPtrProc(int sid, IntPtr hImg, IntPtr pfm);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int ClearRecognitionResultProc(IntPtr hImg);
        /// <summary>
        /// The letters come back as an unmanaged pointer plus a length, not as a managed array.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int GetLettersProc(IntPtr hImg, NativeImageIndex imageIndex, out IntPtr ppLetter, out int pLength);
        /// <summary>
        /// This takes the same pointer-and-length shape that GetLettersProc returns, with a target
        /// value choosing where they are written.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int SetLettersProc(NativeOutputTarget towhere, IntPtr hImg, NativeImageIndex imageIndex, IntPtr pLetter, int Length);
        /// <summary>
        /// GetChoices, GetSuggestions and GetColours share the pointer-plus-length output pattern
        /// of GetLettersProc.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int GetChoicesProc(IntPtr hImg, out IntPtr ppChoices, out int pLength);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int GetSuggestionsProc(IntPtr hImg, out IntPtr ppSuggestions, out int pLength);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int GetColoursProc(IntPtr hImg, out IntPtr ppColours, out int pLength);
        /// <summary>
        /// This takes a single IntPtr of the kind GetLettersProc returns through ppLetter.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int FreeLettersProc(IntPtr pLetter);
        /// <summary>
        /// context is an IntPtr passed through untouched alongside the callback delegate.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int SetCallbackProc(int sid, NativeCallback pCallBack, IntPtr context);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int LoadDocumentSettingsProc(int sid, string pFileName);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int SaveDocumentSettingsProc(int sid, string pFileName);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int ClearSettingsProc(int sid);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int RestoreSettingsProc(int sid);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int LoadSettingsProc(int sid, string filename);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int SaveSettingsProc(int sid, string filename);
        
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int MergeSettingsProc(int sid, string filename);
        /// <summary>
        /// saveAll and append are each marshaled as four-byte BOOLs, and rootSetting is a raw
        /// handle.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int SaveSettingsTreeProc(int sid, IntPtr rootSetting, string filename, bool saveAll, bool append);
        
        /// <summary>
        /// This returns a setting handle together with an int flag, and the flag has to be checked
        /// before the handle is used.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int FindSettingProc(IntPtr startingNode, string pSettingName, out IntPtr sHandle, out int hasSetting);
        /// <summary>
        /// This takes an IntPtr setting handle such as the one FindSettingProc returns through
        /// sHandle.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int GetIntSettingProc(int sid, IntPtr sHandle, out int pIntValue);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int SetIntSettingProc(int sid, IntPtr sHandle, int intValue);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int ResetSettingsProc(int sid);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int SetSettingsFileProc(int sid, string pFileName);
        /// <summary>
        /// The settings file name is read into a StringBuilder whose size is passed as cbFileName.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int GetSettingsFileProc(int sid, StringBuilder pFileName, int cbFileName);
        
        /// <summary>
        /// Both the file name and the default section are marshaled as ANSI strings.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int OpenUserDictionaryProc(int sid, string pFilename, string pDefaultSection);
        /// <summary>
        /// The default section is a raw pointer here, so the caller can pass IntPtr.Zero or its own
        /// unmanaged text.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int OpenUserDictionaryPtrProc(int sid, string pFilename, IntPtr pDefaultSection);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int CloseUserDictionaryProc(int sid);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int FlushUserDictionaryProc(int sid);
        /// <summary>
        /// The save style is passed by value as the aliased native type.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int SaveUserDictionaryProc(int SID, string pFilename, NativeSaveStyle saveStyle);
        /// <summary>
        /// The section name uses the default ANSI marshaling, while the item text is marshaled
        /// explicitly as a UTF-16 wide string.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int AddUserDictionaryItemProc(int sid, string pSection, [MarshalAs(UnmanagedType.LPWStr)]string pUDitem, int itemattrib);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int DeleteUserDictionaryItemProc(int sid, string pSection, [MarshalAs(UnmanagedType.LPWStr)]string pUDitem, int itemattrib);
        /// <summary>
        /// The item buffer is marshaled wide (LPWStr), so cbUDitem counts wide characters. The item
        /// attributes come back through out as an unsigned int.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int GetFirstUserDictionaryItemProc(int sid, string pSection, [MarshalAs(UnmanagedType.LPWStr)]StringBuilder pUDitem, int cbUDitem, out uint pitemattrib);
        /// <summary>
        /// This continues the enumeration that GetFirstUserDictionaryItemProc starts. It takes no
        /// section argument and uses the same wide buffer marshaling.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int GetNextUserDictionaryItemProc(int sid, [MarshalAs(UnmanagedType.LPWStr)]StringBuilder pUDitem, int cbUDitem, out uint pitemattrib);
        /// <summary>
        /// Section names use the default ANSI buffer marshaling, unlike the wide item buffers.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int GetFirstUserDictionarySectionProc(int sid, StringBuilder pSection, int cbSection);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int GetNextUserDictionarySectionProc(int sid, StringBuilder pSection, int cbSection);

        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int IsUserDictionaryChangedProc(int sid, out int pChanged);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int SetTradeoffProc(int sid, ImGearRecTradeoff Tradeoff);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int GetTradeoffProc(int sid, out ImGearRecTradeoff pTradeoff);

        /// <summary>
        /// An IntPtr array is marshaled as a pointer to its first element. pageCount is passed
        /// separately and is not derived from the array's length.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int ExportPagesProc(int sid, IntPtr[] pages, int pageCount, string file);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int GetDirectTextFormatProc(int sid, out ImGearRecDirectTextFormat textFormat);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int SetDirectTextFormatProc(int sid, ImGearRecDirectTextFormat textFormat);
        /// <summary>
        /// ref passes the caller's current value in as well as bringing the result back, unlike the
        /// out pattern the other getters use.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int GetTimeoutProc(int sid, ref uint timeout);
        /// <summary>
        /// The timeout is an unsigned 32-bit value passed by value.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int SetTimeoutProc(int sid, uint timeout);
        #endregion
    }
}
