using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.ObjectModel;
using System.Resources;
using System.Collections.Generic;
using ImageGear.Core;

namespace ImageGear.Recognition
{
    /// <summary>
    /// Encapsulates the recognition settings for a given <see cref = "ImGearRecognition" qualify="false" /> object.
    /// </summary>
    /// 
    /// <remarks>
    /// <para>These settings are applied by the <see cref = "ImGearRecognition.RecognizeText()" qualify="false" /> method.  
    /// </para><example>
    /// This example shows how to enable English and French languages for recognition.
    /// </example></remarks>
    /// 


    public sealed class ImGearRecRecognitionSettings: ImGearRecSettingsCollectionObjectBase
    {
        private ImGearRecRecognitionLanguageEnabled languageEnabled;
        private List<ImGearRecLanguage> spellingLanguages;
        private ImGearRecUserDictionary userDictionary;

        internal ImGearRecRecognitionSettings(AHandle recSettings)
        {
            this.recSettings = recSettings;
            // Both sub-objects are bound to the same native settings handle as this object, so
            // changes through them show up here.
            this.languageEnabled = new ImGearRecRecognitionLanguageEnabled(recSettings);
            this.userDictionary = new ImGearRecUserDictionary(recSettings);
            this.spellingLanguages = new List<ImGearRecLanguage>();

            // With an Asian OCR license but no general OCR license, only Asian languages can be enabled
            if (AProtection.IsFeatureLicensed(ImGearRecLicenseFeature.AsianOcr) == true)
            {
                if (AProtection.IsFeatureLicensed(ImGearRecLicenseFeature.Ocr) == false)
                {
                    this.languageEnabled.DisableAll();
                    // Set Japanese language enabled as default for OCR only license
                    this.languageEnabled[ImGearRecLanguage.JPN] = true;
                }
            }

            ImGearRecLanguage lang;
            // The native layer walks the spelling languages as a list; iteration stops at the
            // first nonzero return, and an immediate nonzero return leaves the list empty.
            int sl_res = SettingsAPIEntryPoints.iGetSettingsSpellingLanguageList(out lang);
            while (sl_res == 0)
            {
                // Only values from -3 to 118 are kept, the same bounds SpellingLanguage uses, so
                // values outside that span never reach callers.
                if ((int)lang >= -3 && (int)lang <= 118)
                {
                  this.spellingLanguages.Add(lang);
                }
                sl_res = SettingsAPIEntryPoints.iGetSettingsNextSpellingLanguage(out lang);
            }
        }

        /// <summary>
        /// Gets or sets whether the automatic correction is turned on or off during recognition process.
        /// </summary>
        /// 
        /// <remarks>
        /// <para>The currently selected values are saved with the OCR engine between sessions.</para></remarks>
        /// 

        public bool CorrectionEnabled
        {
            get
            {
                int res = 0;
                try {
                  SettingsAPICheck.CheckError(SettingsAPIEntryPoints.iGetRecGuess(this.recSettings.mNative, out res));
                }
                finally { }
                // Any nonzero native value is read as true; true is written back as -1.
                return (res != 0);
            }

            set
            {
                try {
                  SettingsAPICheck.CheckError(SettingsAPIEntryPoints.iSetRecGuess(this.recSettings.mNative,
                    value ? -1 : 0));
                }
                finally { }
            }
        }

        /// <summary>
        /// Defines the method of text decompositon in drawings.
        /// </summary>
        /// 
        /// <remarks>
        /// <para>The currently selected values are saved with the OCR engine between sessions.</para></remarks>
        /// 


        public ImGearRecDecompositionMethod DecompMethod
        {
            get
            {
                ImGearRecDecompositionMethod value = ImGearRecDecompositionMethod.AUTO;
                try {
                  SettingsAPICheck.CheckError(SettingsAPIEntryPoints.iGetRecDecomposeMethodSettings(
                      this.recSettings.mNative, out value));
                }
                finally { }
                return value;
            }

            set
            {
                try {
                  SettingsAPICheck.CheckError(SettingsAPIEntryPoints.iSetRecDecomposeMethodSettings(
                      this.recSettings.mNative, value));
                }
                finally { }
            }
        }

        /// <summary>
        /// Enables or disables detecting of nongridded tables during table processing.
        /// </summary>
        /// 
        /// <remarks>
        /// <para>The currently selected values are saved with the OCR engine between sessions.</para></remarks>
        /// 


        public bool DecompDetectNongriddedTablesEnabled
        {
            get
            {
                int ret = 0;
                try {
                    SettingsAPICheck.CheckError(SettingsAPIEntryPoints.iGetRecDecomposeDetectNongriddedTablesSettings(
                        this.recSettings.mNative, out ret));
                }
                finally { }
                return (ret != 0);
            }

            set
            {
                try {
                    SettingsAPICheck.CheckError(SettingsAPIEntryPoints.iSetRecDecomposeDetectNongriddedTablesSettings(
                        this.recSettings.mNative, value ? -1 : 0));
                }
                finally { }
            }
        }

        /// <summary>
        /// Enables or disables single column mode during table processing.
        /// </summary>
        /// 
        /// <remarks>
        /// <para>The currently selected values are saved with the OCR engine between sessions.</para></remarks>
        /// 


        public bool DecompSingleColumnModeEnabled
        {
            get
            {
                int ret = 0;
                try {
                    SettingsAPICheck.CheckError(SettingsAPIEntryPoints.iGetRecDecomposeSingleColumn(
                        this.recSettings.mNative, out ret));
                }
                finally { }
                return (ret != 0);
            }

            set
            {
                try {
                    SettingsAPICheck.CheckError(SettingsAPIEntryPoints.iSetRecDecomposeSingleColumn(
                        this.recSettings.mNative, value ? -1 : 0));
                }
                finally { }
            }


        }

        /// <summary>
        /// Defines a method of filling all zones with unknown filling methods.
        /// </summary>
        /// 
        /// <remarks>
        /// <para>The currently selected values are saved with the OCR engine between sessions.</para></remarks>
        /// 


        public ImGearRecFillingMethod DefaultFillingMethod
        {
            get
            {
                // No seed is needed because the out parameter is always assigned by the call, even
                // if CheckError later throws.
                ImGearRecFillingMethod value;
                try {
                    SettingsAPICheck.CheckError(SettingsAPIEntryPoints.iGetRecDefaultZoneFillingSettings(
                        this.recSettings.mNative, out value));
                }
                finally { }
                return value;
            }

            set
            {
                try {
                    SettingsAPICheck.CheckError(SettingsAPIEntryPoints.iSetRecDefaultZoneFillingSettings(
                        this.recSettings.mNative, value));
                }
                finally { }
            }
        }

        /// <summary>
        /// Specifies a filter for autospelling and quess mode on a symbol level. 
        /// </summary>
        /// 
        /// <remarks>
        /// <para>The currently selected values are saved with the OCR engine between sessions.</para></remarks>
        /// 


        public ImGearRecFilter DefaultFilter
        {
            get
            {
                ImGearRecFilter value;
                try {
                    SettingsAPICheck.CheckError(SettingsAPIEntryPoints.iGetRecFilterSettings(
                        this.recSettings.mNative, out value));
                }
                finally { }
                return value;
            }

            set
            {
                try {
                    SettingsAPICheck.CheckError(SettingsAPIEntryPoints.iSetRecFilterSettings(
                        this.recSettings.mNative, value));
                }
                finally { }
            }
        }

        /// <summary>
        /// Provides an additional filter for autospelling and guess mode.
        /// </summary>
        /// 
        /// <remarks>
        /// <para>The String is limited to LETTER, DIGIT, MIN_LETTER, MAJ_LETTER, SYMBOL, PUNCT classes from the default settings.
        /// </para><para>
        /// Advanced users may define universal or one character modificators of these classes as symbol ranges. The filtering
        /// is done on a per zone basis depending on zones filtering modes.
        /// </para><para>
        /// The currently selected values are saved with the OCR engine between sessions.
        /// </para></remarks>
        ///
        /// <example>
        /// <para>This example illustrates using the <b>GetFilterPlus</b> method:</para>
        /// <code>
        /// FilterPlus( "?LETTER^^^FdAa",);
        ///
        /// ------ meaning:
        ///   five letters: one letter from default settings and symbols " ", "^", "^", "^", 
        ///     "F" replacing "LETTER", "dA" INTERSECTED WITH "LETTER", "a" MINUS "LETTER". 
        /// </code>
        /// </example>
        /// 



        public string FilterPlus
        {
            get
            {
                // The filter text is read into a fixed 256-character buffer, and the capacity
                // passed tells the native side that limit.
                StringBuilder value = new StringBuilder(256);
                try {
                  SettingsAPICheck.CheckError(SettingsAPIEntryPoints.iGetRecFilterPlusSettings(
                      this.recSettings.mNative, value, value.Capacity));
                }
                finally { }
                return value.ToString();
            }

            set
            {
                try {
                  // The string is passed through unchanged; its syntax is validated only by the
                  // native setter.
                  SettingsAPICheck.CheckError(SettingsAPIEntryPoints.iSetRecFilterPlusSettings(
                      this.recSettings.mNative, value));
                }
                finally { }
            }
        }

        /// <summary>
        /// Specifies an additional filter for autospelling and guess mode on a language level.
        /// </summary>
        /// 
        /// <remarks>
        /// <para>The String is limited to ENG, SPA, GER, CATALAN, POLISH, FRE, ITA, DAN languages symbols only. 
        /// Use it for including a language to the filter set if it was excluded by default.
        /// The language filtering is done on a per zone basis depending on zones filtering modes.
        /// The currently selected values are saved with the OCR engine between sessions.
        /// </para></remarks>
        /// 
        /// <example>
        /// <para>This example illustrates using the <b>GetLanguagePlus</b> method:</para>
        /// <code>
        /// LanguagesPlus( "ENG^^SPA^ITA"
        /// ------ meaning:
        ///   four languages: English, and symbols " ", "^", "^", "^", "^", "^", "SPA", "^ITA" replacing "ITA"
        ///   representing "SPA" INTERSECTED WITH "ITA"
        /// </code>
        /// </example>
        /// 

        public string LanguagesPlus
        {
            get
            {
                // Same fixed 256-character buffer as FilterPlus.
                StringBuilder value = new StringBuilder(256);
                try {
                  SettingsAPICheck.CheckError(SettingsAPIEntryPoints.iGetRecLanguageGetPlusSettings(
                      this.recSettings.mNative, value, value.Capacity));
                }
                finally { }
                return value.ToString();
            }

            set
            {
                try {
                    SettingsAPICheck.CheckError(SettingsAPIEntryPoints.iSetRecLanguageSetPlusSettings(
                        this.recSettings.mNative, value));
                }
                finally { }
            }
        }

        /// <summary>
        /// Defines the set of languages for recognition.
        /// </summary>
        /// 

        public ImGearRecRecognitionLanguageEnabled LanguageEnabled
        {
            get {
                // The same instance is returned every time, created in the constructor.
                return this.languageEnabled;
            }
        }


        /// <summary>
        /// Defines whether spell checking is turned on or off.
        /// </summary>
        /// 
        /// <remarks>
        /// <para>The currently selected values are saved with the OCR engine between sessions.</para></remarks>
        /// 


        public bool SpellingEnabled
        {
            get
            {
                int flag;
                try {
                  SettingsAPICheck.CheckError(SettingsAPIEntryPoints.iGetRecSpelling(
                      this.recSettings.mNative, out flag));
                }
                finally { }
                return (flag != 0);
            }
            set
            {
                try {
                    SettingsAPICheck.CheckError(SettingsAPIEntryPoints.iSetRecSpelling(
                        this.recSettings.mNative, value ? -1 : 0));
                }
                finally { }
            }
        }

        /// <summary>
        /// Defines the current spelling language. The spelling language may be different from the single language 
        /// that is specified by the above <see cref = "ImGearRecRecognitionLanguageEnabled" qualify="false" /> object. 
        /// Spelling dictionaries may be displayed, but not directly accessed by the user. 
        /// </summary>
        /// 
        /// <remarks>
        /// <para>The currently selected values are saved with the OCR engine between sessions.</para></remarks>
        ///


        public ImGearRecLanguage SpellingLanguage
        {
            get
            {
                ImGearRecLanguage tmp;
                try {
                  SettingsAPICheck.CheckError(SettingsAPIEntryPoints.iGetRecSpellingLanguage(
                      this.recSettings.mNative, out tmp));
                    // An out-of-range value read from the engine is reported as NO instead of an
                    // undefined enum value.
                    if (((int)tmp > 118)
                      || ((int)tmp < -3))
                    {
                      tmp = ImGearRecLanguage.NO;
                    }
                }
                finally { }
                return tmp;
            }
            set
            {
                // Setting an out-of-range value throws, unlike reading one, which quietly maps it
                // to NO.
                if (((int)value > 118)
                  || ((int)value < -3))
                {
                  ImGearException.ThrowError(ImGearErrorCodes.INVALID_VALUE, (Strings.Resource.GetObject("ObsoleteSetSpellLanguageValue") as string));
                  return;
                }
                try {
                  SettingsAPICheck.CheckError(SettingsAPIEntryPoints.iSetRecSpellingLanguage(
                      this.recSettings.mNative, value));
                }
                finally { }
            }
        }

        /// <summary>
        /// Gets a collection of ImGearRecLanguage enumerations that identifies the range of get languages supported by current license.
        /// </summary>
        /// 
        /// <value>Implements the SpellingLanguages property.</value>
        /// 
        /// <remarks>
        /// <para>A collection occurs as an array surrounded by { and } brackets.
        /// The order in which <see cref = "ImGearRecLanguage" qualify="false" /> enumerations appear 
        /// in the settings depends upon the list ordering that a particular Settings API provides.This can 
        /// be language order in the language list file (in dependence of License Restrictions), 
        /// alphabetical order, or order of selection.</para><para>This property is read-only. </para></remarks>
        ///
        /// <seealso cref = "ImGearRecLanguage" qualify="false" />


        public  ReadOnlyCollection<ImGearRecLanguage> SpellingLanguages {
            get {
                // A new read-only wrapper is made on each call over the list filled once in the
                // constructor, so the list does not refresh with later license or engine changes.
                return new ReadOnlyCollection<ImGearRecLanguage>(spellingLanguages);
            }
        }

        /// <summary>
        /// Defines the trade off between speed of recognition and accuracy of symbols read.
        /// </summary>
        /// 
        /// <remarks>
        /// <para>The currently selected values are saved with the OCR engine between sessions.</para></remarks>
        ///


        public ImGearRecTradeoff Tradeoff
        {
            get
            {
                ImGearRecTradeoff tmp;
                try {
                  SettingsAPICheck.CheckError(SettingsAPIEntryPoints.iGetRecTradeoffSettings(
                      this.recSettings.mNative, out tmp));
                }
                finally { }
                return tmp;
            }
            set
            {
                try {
                  SettingsAPICheck.CheckError(SettingsAPIEntryPoints.iSetRecTradeoffSettings(
                      this.recSettings.mNative, value));
                }
                finally { }
            }
        }

        /// <summary>
        /// Obsolete. Gets training filename for current OCR language.
        /// </summary>
        /// <returns>
        /// Training filename.
        /// </returns>
        /// <remarks>
        /// <para>In previous releases, Recognition had an internal set of languages lists (language xml and training files were placed in Data sub-folder). 
        /// This property was used to get and set user defined lists to handle specific languages not defined by the Recognition. Now all the languages are
        /// defined. Use Settings just to check which files are actually being used for English, Spanish, French, Italian, Danish. The internal data format 
        /// of the language definition files is not public.</para>
        /// </remarks>
        ///
        /// <seealso cref = "ImGearRecLanguage" qualify="false" />
        [Obsolete("This property is deprecated and will be removed from the public API in a future release.")]
        public string TrainingFilename
        {
            get
            {
                // The fixed 256-character buffer limits the returned file name.
                StringBuilder tmp = new
                StringBuilder(256);
                try {
                    SettingsAPICheck.CheckError(SettingsAPIEntryPoints.iGetRecLanguageCheckAttr(this.recSettings.mNative, tmp, tmp.Capacity));
                }
                finally { }
                return tmp.ToString();
            }

            set
            {
                try {
                    SettingsAPICheck.CheckError(SettingsAPIEntryPoints.iSetRecLanguageSetAttrFromFile(this.recSettings.mNative, value));
                }
                finally { }
            }
        }



        /// <summary>
        /// Gets the user dictionary settings.
        /// </summary>
        /// 
        /// <remarks>
        /// <para>The currently selected values are saved with the OCR engine between sessions.</para></remarks>
        ///


        public ImGearRecUserDictionary UserDictionary
        {
            get
            {
                return this.userDictionary;
            }
        }

        /// <summary>
        /// Defines the vertical dictionary for spelling checks.
        /// </summary>
        /// 
        /// <remarks>
        /// <para>The currently selected values are saved with the OCR engine between sessions.</para></remarks>
        ///


        public string VerticalDictionary
        {
            get
            {
                // The dictionary path is read into a 64-character buffer. The 1 passed with it
                // selects the vertical dictionary slot, and the same 1 is used by the setter.
                StringBuilder tmp = new StringBuilder(64);
                int len = 0;
                try {
                    SettingsAPICheck.CheckError(SettingsAPIEntryPoints.iGetRecDictPath(
                        this.recSettings.mNative, tmp, 1, out len));
                }
                finally { }
                return tmp.ToString();
            }

            set
            {
                try {
                    SettingsAPICheck.CheckError(SettingsAPIEntryPoints.iSetRecDictPath(
                        this.recSettings.mNative, value, 1));
                }
                finally { }
            }
        }

        /// <summary>
        /// Defines whether or not automatic single language detection is performed.
        /// "Auto language detect" mode functions per page of image.
        /// </summary> 
        /// <remarks>
        /// <para>
        /// If id is set to true, the engine recognizes the page with several languages,
        /// and assumes that the language that recognized the page most now defines page-wide language.
        /// </para>
        /// </remarks>
        public bool SingleLanguageDetection
        {
            get
            {
                // The native call fills the flag directly as a bool, without the int conversion
                // the other flags use.
                bool set;
                try {
                    SettingsAPICheck.CheckError(SettingsAPIEntryPoints.iGetRecLangauteDetectMode(this.recSettings.mNative, out set));
                }
                finally { }
                return set;
            }

            set
            {
                try {
                    SettingsAPICheck.CheckError(SettingsAPIEntryPoints.iSetRecLangauteDetectMode(this.recSettings.mNative, value));
                }
                finally { }
            }
        }

        /// <summary>
        /// Gets or sets the settings used to create MRC images when the <see cref="ImGearRecognition.CreateMrc(ImGearPage,IImGearRectangle)"/> method is called.
        /// </summary>
        public ImGearRecMrcQuality MrcQuality
        {
            get
            {
                // int.MinValue marks "not filled in"; if the read leaves it untouched, the cast
                // gives an undefined quality value.
                int quality = int.MinValue;

                GetRecConverterSetting(Strings.Resource.GetString("FGRecMrcConverterSettingsPath"), Strings.Resource.GetString("FGRecMrcConverterSettingsName"), out quality);

                return (ImGearRecMrcQuality)quality;
            }
            set
            {
                string path = Strings.Resource.GetString("FGRecMrcConverterSettingsPath");
                string name = Strings.Resource.GetString("FGRecMrcConverterSettingsName");

                // The enum is converted to its integer value so it can be stored as a numeric
                // converter setting.
                int quality = Convert.ToInt32(value);

                // The same quality is written under four converter paths: main, decode, background
                // and foreground. A reader of any one of them sees the value, and skipping a path
                // would leave that stage at its old quality.
                SetRecConverterSetting(path, name, quality);
                SetRecConverterSetting(Strings.Resource.GetString("FGRecMrcConverterSettingsDecodePath"), name, quality);
                SetRecConverterSetting(Strings.Resource.GetString("FGRecMrcConverterSettingsBackgroundInt32Path"), name, quality);
                SetRecConverterSetting(Strings.Resource.GetString("FGRecMrcConverterSettingsForegroundInt32Path"), name, quality);
            }
        }
    }

    /// <summary>
    /// Encapsulates a collection of languages for the OCR engine to recognize.
    /// </summary>
    /// 
    /// <remarks>
    /// <para>An instance of this class is associated with a single 
    /// <see cref = "ImGearRecRecognitionSettings" qualify="false" /> object.
    /// Users should not create an instance of this class. 
    /// Use ImGearRecognition object to obtain an instance of this class.
    /// </para></remarks>
    /// 

    public sealed class ImGearRecRecognitionLanguageEnabled: ImGearRecSettingsCollectionObjectBase
    {
        internal ImGearRecRecognitionLanguageEnabled(AHandle recSettings)
        {
            this.recSettings = recSettings;
        } // Default constructor.

        /// <summary>
        /// The language array index is treated as the language value, and each enabled entry adds
        /// its module to the license bitmask.
        /// </summary>
        internal ImGearRecCombinationModule GetLanguageBits() {
            ImGearRecCombinationModule res = ImGearRecCombinationModule.NONE;
            int[] languageData;
            // A failure to read the language data throws here before the mask is built.
            SettingsAPICheck.CheckError(this.GetLanguageData(out languageData));
            for (int i = 0; i < languageData.Length; i++)
            {
                if (languageData[i] != 0) {
                    res = res | AProtection.ModuleOfLanguage((ImGearRecLanguage) i);
                }
            }
            return res;
        }

        /// <summary>
        /// The array has one slot per enum member. It is read through the output manager's shared
        /// settings handle, not this object's handle.
        /// </summary>
        internal int GetLanguageData(out int[] languageData) {
            languageData = new int[System.Enum.GetValues(typeof(ImGearRecLanguage)).Length];
            return SettingsAPIEntryPoints.iGetRecLanguageData(ImGearRecOutputManager.SettingsHandle, languageData);
        }

        /// <summary>
        /// Gets or sets a setting.
        /// </summary>
        /// 
        /// <remarks>
        /// <para>The currently selected values are saved with the OCR engine and may restore at the next session.</para></remarks>
        /// 
        /// <param name="index">The <see cref = "ImGearRecLanguage" qualify="false" /> enum that identifies a property in this collection to return.  
        /// This method initializes the value of this parameter.</param>
        /// 
        /// <returns>Value of index that was requested. For get operation: true if the recognizer checks for text in the language specified by index enum otherwise false. 
        /// The code returns true if a language is specified in the language list and, at the same time, in license agreement.
        /// For a set operation: a void is returned. 
        /// </returns>

        public bool this[ImGearRecLanguage index]
        {
            get
            {
                // Negative or above-118 indexes return false without calling the engine.
                if ((int)index < 0 || (int)index > 118)
                  return false;
                // The whole language array is fetched on every read, even though only one entry is
                // used.
                int[] languageData = new int[System.Enum.GetValues(typeof(ImGearRecLanguage)).Length];
                try {
                    SettingsAPICheck.CheckError(SettingsAPIEntryPoints.iGetRecLanguageData(
                        this.recSettings.mNative, languageData));
                }
                finally { }
                return (languageData[(int) index] != 0); 
            }

            set
            {
                // A negative index is ignored silently, with no warning.
                if ((int)index < 0) 
                  return;

                int[] languageData = new int[System.Enum.GetValues(typeof(ImGearRecLanguage)).Length];
                try {    // throws if license restrictions exist
                    SettingsAPICheck.CheckError(SettingsAPIEntryPoints.iGetRecLanguageData(
                        this.recSettings.mNative, languageData));
                }
                finally { }
                // This is a read-modify-write of the full array; the other entries are written
                // back exactly as read, so only the indexed language changes.
                languageData[(int) index] = value ? +1 : 0;
                try {    // throws if license restrictions exist
                    SettingsAPICheck.CheckError(SettingsAPIEntryPoints.iSetRecLanguageData(
                        this.recSettings.mNative, languageData));
                }
                finally { }
            }
        }

        /// <summary>
        /// Disables all the languages for the recognition.
        /// </summary>
        /// 
        /// <remarks>
        /// <para>The currently selected values are saved with the OCR engine and may restore at the next session.</para></remarks>
        /// 

        public void DisableAll()
        {
            // A freshly allocated array is all zeros, so writing it disables every language at
            // once.
            int[] languageData = new int[System.Enum.GetValues(typeof(ImGearRecLanguage)).Length];
            
            try {
                SettingsAPICheck.CheckError(SettingsAPIEntryPoints.iSetRecLanguageData(
                    this.recSettings.mNative, languageData));
            }
            finally { }
        }
    }

    /// <summary>
    /// Encapsulates a language for the OCR engine to recognize.
    /// </summary>
    /// 
    /// <remarks>
    /// <para>An instance of this class is associated with a single 
    /// <see cref = "ImGearRecRecognitionSettings" qualify="false" /> object.
    /// Users should not create an instance of this class. 
    /// Use ImGearRecognition object to obtain an instance of this class.
    /// </para></remarks>
    /// 


    public sealed class ImGearRecUserDictionary: ImGearRecSettingsCollectionObjectBase
    {
        /// <summary>
        /// isOpened tracks whether a user file is loaded or created. isModified tracks whether a
        /// native update session is open and must be finished on Close.
        /// </summary>
        private bool isOpened;
        private bool isModified;

        internal ImGearRecUserDictionary(AHandle recSettings)
        {
            this.recSettings = recSettings;
        }

        private void CheckFileStatus()
        {
            // Every item or section operation requires an open file; otherwise this throws.
            if (!this.isOpened) {
                ImGearException.ThrowError(ImGearErrorCodes.SETTINGSAPI_FAILURE, (Strings.Resource.GetObject("ObsoleteNoFileOpened") as string));
            }
            if (!this.isModified) {
                // The update session is started lazily and only once, before the first operation
                // that needs it. Close later finishes it.
                SettingsAPICheck.CheckError(SettingsAPIEntryPoints.iStartUpdateUserFileSettings(this.recSettings.mNative));
                this.isModified = true;
            }
        }

        /// <summary>
        /// Gets whether the file is changed.
        /// </summary>
        /// <returns>
        /// true or false.
        /// </returns>
        /// <remarks>
        /// <para>Use this object to check whether the current SectionItemsSettings 
        /// object is modified and AddItem or DeleteItem method can be called.
        /// </para></remarks>
        /// 
        public bool Modified
        {
            get
            {
                int tmp;
                try {
                  SettingsAPICheck.CheckError(SettingsAPIEntryPoints.iGetSettingsModified(
                      this.recSettings.mNative, out tmp));
                }
                finally { }
                // This asks the engine whether the settings are modified; it does not read the
                // local isModified flag.
                return (tmp != 0);
            }
        }

        /// <summary>
        /// Closes the file.
        /// </summary>
        /// 
        /// <remarks>
        /// <para>Use this method to close this SectionItemsSettings object.</para></remarks>
        /// 

        public void Close()
        {
            if (this.isOpened)
            {
                // The update session is finished only if one was started, so closing an unchanged
                // file makes no native call.
                if (this.isModified)
                {
                    try {
                      SettingsAPICheck.CheckError(SettingsAPIEntryPoints.iFinishUpdateUserFileSettings(this.recSettings.mNative));
                    }
                    finally { }
                    // The flags are cleared only after the finish call succeeds; if it throws, the
                    // file still counts as open and modified.
                    this.isModified = false;
                }
                this.isOpened = false;
            }
        }

        /// <summary>
        /// Loads the file.
        /// </summary>
        /// 
        /// <param name="path">User file name.</param>
        /// 
        /// <remarks>
        /// <para>Use this method to load a file.</para></remarks>
        ///  

        public void Load(String path)
        {
            this.Load(path, null);
        }

        /// <summary>
        /// Loads the file.
        /// </summary>
        /// 
        /// <param name="path">User file name.</param>
        /// <param name="defaultSectionName">
        /// User file default section name.
        /// </param>
        /// 
        /// <remarks>
        /// <para>Use this method to load a file.</para></remarks>
        ///

        public void Load(String path, String defaultSectionName)
        {
            // Any previously opened file is closed first, which finishes its pending update.
            this.Close();
            
            int err;
            try {
              // A null section name selects the plain load entry point; a given name selects the
              // entry point that takes a default section.
              if (defaultSectionName == null)  
              {
                  err = SettingsAPIEntryPoints.iInitGetUserFileSettingsA(
                      this.recSettings.mNative, path, IntPtr.Zero);
              }
              else 
              {
                  err = SettingsAPIEntryPoints.iInitEnterUserFileSettings(
                      this.recSettings.mNative, path, defaultSectionName);
              }
              SettingsAPICheck.CheckError(err);
            }
            finally { }
            // The file is marked open only after the native call succeeds.
            this.isOpened = true;
        }

        /// <summary>
        /// Creates a file.
        /// </summary>
        /// 
        /// 
        /// <remarks>
        /// <para>Use this method to create a file.</para></remarks>
        ///
        public void Create()
        {
            this.Create(null);
        }

        /// <summary>
        /// Creates a file.
        /// </summary>
        /// 
        /// <param name="defaultSectionName">
        /// User file default section name.
        /// </param>
        /// 
        /// 
        /// <remarks>
        /// <para>Use this method to create a file.</para></remarks>
        ///
        public void Create(String defaultSectionName)
        {
            this.Close();
            try {
                // A null path creates a new, unnamed user file.
                SettingsAPICheck.CheckError(SettingsAPIEntryPoints.iInitEnterUserFileSettings(
                    this.recSettings.mNative, null, defaultSectionName));
            }
            finally { }

            this.isOpened = true;
        }

        /// <summary>
        /// Saves the file.
        /// </summary>
        /// 
        /// <param name="path">User file name.</param>
        /// 
        /// <remarks>
        /// <para>Use this method to save a file.</para></remarks>
        ///
        public void Save(String path)
        {
            // Saving also starts an update session if none is open yet.
            this.CheckFileStatus();
            try {
                SettingsAPICheck.CheckError(SettingsAPIEntryPoints.iFinishEnterUserFileSettings(
                    this.recSettings.mNative, path, UserFileSaveMode.Default));
            }
            finally { }
        }

        /// <summary>
        /// Adds item into section.
        /// </summary>
        /// 
        /// <param name="item">Item setting.</param>
        /// 
        /// <remarks>
        /// <para>Use this method to add item into section in a file.</para></remarks>
        ///
        public void AddItem(ImGearRecUDItem item)
        {
            this.CheckFileStatus();
            try {
                // The regular-expression flag is passed as 1 or 0.
                SettingsAPICheck.CheckError(SettingsAPIEntryPoints.iAddItemUserFileSettings(
                    this.recSettings.mNative, item.SectionName, item.ItemText,
                    item.IsRegExp ? 1 : 0));
            }
            finally { }            
        }

        /// <summary>
        /// Deletes item from section.
        /// </summary>
        /// 
        /// <param name="item">Item setting.</param>
        /// 
        /// <remarks>
        /// <para>Use this method to delete item from section in a file.</para></remarks>
        ///
        public void DeleteItem(ImGearRecUDItem item)
        {
            this.CheckFileStatus();
            try {
                SettingsAPICheck.CheckError(SettingsAPIEntryPoints.iDeleteItemUserFileSettings(
                    this.recSettings.mNative, item.SectionName, item.ItemText,
                    item.IsRegExp ? 1 : 0));
            }
            finally { }
            return;
        }

        /// <summary>
        /// Gets the items.
        /// </summary>
        /// 
        /// <param name="sectionName">Section name.</param>
        /// 
        /// <returns>
        /// Array of items.
        /// </returns>
        /// 
        /// <remarks>
        /// <para>Use this method to get all the items of one section specified by section name.</para></remarks>
        ///

        public ImGearRecUDItem[] GetItems(String sectionName)
        { 
            this.CheckFileStatus();

            ArrayList res = new ArrayList();
            // A single 256-character buffer is reused for every item, so each item's text is
            // copied out with ToString before the next call overwrites it.
            StringBuilder tmp = new StringBuilder(256);
            try {
                uint is_regulatexp;
                int fRet = SettingsAPIEntryPoints.iGetFirstItemUserFileSettings(this.recSettings.mNative,
                    sectionName, tmp, tmp.Capacity, out is_regulatexp);
              // 315403 is the native end-of-list code. Any other nonzero code throws inside the
              // loop, and an empty section returns an empty array.
              while (fRet != 315403)
              {
                SettingsAPICheck.CheckError(fRet);
                ImGearRecUDItem item = new ImGearRecUDItem(
                    sectionName,
                    tmp.ToString(),
                    is_regulatexp != 0);
                res.Add(item);
                fRet = SettingsAPIEntryPoints.iGetNextItemUserFileSettings(this.recSettings.mNative, 
                    tmp, tmp.Capacity, out is_regulatexp);
              }
            }
            finally { }
            return (ImGearRecUDItem[]) res.ToArray(typeof(ImGearRecUDItem));
        } 

        /// <summary>
        /// Gets the sections.
        /// </summary>
        /// 
        /// <returns>
        /// Sections' name array.
        /// </returns>
        /// 
        /// <remarks>
        /// <para>Use this method to get all the sections of user file.</para></remarks>
        ///
        [Obsolete("This method is deprecated and will be removed from the public API in a future release.")]
        public String[] GetSections()
        {
            this.CheckFileStatus();
            ArrayList res = new ArrayList();
            StringBuilder tmp = new StringBuilder(256);
            try {
              int fRet = SettingsAPIEntryPoints.iGetFirstSectionUserFileSettings(this.recSettings.mNative, 
                  tmp, tmp.Capacity);
              // Same end-of-list code and buffer reuse as GetItems.
              while (fRet != 315403)
              {
                SettingsAPICheck.CheckError(fRet);
                res.Add(tmp.ToString());
                fRet = SettingsAPIEntryPoints.iGetNextSectionUserFileSettings(this.recSettings.mNative, 
                    tmp, tmp.Capacity);
              }
            }
            finally { }
            return (String[]) res.ToArray(typeof(String));
        } 
    }

    /// <summary>
    /// Encapsulates the user dictionary file section
    /// and items.
    /// </summary> 
    /// 
    /// <remarks>
    /// <para>In the general case, section item texts fed to a dictionary are recognized with an OR, 
    /// as opposed to an AND, and if the item appears in any dictionary section, then the item appears 
    /// in that dictionary. Users can fine tune this behavior by the methods defined in 
    /// <see cref = "ImGearRecZone" qualify="false" />.
    /// </para></remarks>
    /// 

    public sealed class ImGearRecUDItem
    {
        private String itemText;
        private String sectionName;
        private bool isRegExp;

        /// <summary>
        /// Initializes a new instance of the ImGearRecUDItem class.
        /// </summary>
        /// 
        /// <param name="sectionName">Section name.</param>
        /// <param name="itemText">Item text.</param>
        /// 
        /// <remarks>
        /// <para>Use this object to initialize a user dictionary file section item.
        /// </para></remarks>
        ///


        public ImGearRecUDItem(String sectionName, String itemText)
        {
            this.SectionName = sectionName;
            this.ItemText = itemText;
        } // ImGearRecUDItem.

        /// <summary>
        /// Initializes a new instance of the ImGearRecUDItem class.
        /// </summary>
        /// 
        /// <param name="sectionName">Section name.</param>
        /// <param name="itemText">Item text.</param>
        /// <param name="isRegularExpression">
        ///  Is regular expression.
        /// </param>
        /// 
        /// <remarks>
        /// <para>Use this object to initialize user dictionary file section item.
        /// </para></remarks>
        ///


        public ImGearRecUDItem(String sectionName, String itemText, bool isRegularExpression)
        {
            this.SectionName = sectionName;
            this.ItemText = itemText;
            this.IsRegExp = isRegularExpression;
        }

      
        /// <summary>
        /// Defines an item text to a dictionary section.
        /// </summary>
        /// 
        /// 
        /// <remarks>
        /// <para>Use this object to manage user dictionary file section item.
        /// </para></remarks>
        ///

        public String ItemText
        {
            get
            {
                return this.itemText;
            }

            set
            {
                this.itemText = value;
            }
        }

        /// <summary>
        /// Defines the section name to a dictionary section.
        /// </summary>
        /// 
        /// 
        /// <remarks>
        /// <para>Use this object to manage user dictionary file section item.
        /// </para></remarks>
        ///

        public String SectionName
        {
            get
            {
                return this.sectionName;
            }

            set
            {
                this.sectionName = value;
            }
        }

        /// <summary>
        /// Defines whether the item text is a regular expression.
        /// </summary>
        /// 
        /// 
        /// <remarks>
        /// <para>Use this object to manage user dictionary file section item.
        /// </para></remarks>
        /// 
        public bool IsRegExp
        {
            get
            {
                return this.isRegExp;
            }

            set
            {
                this.isRegExp = value;
            }
        }
    }
}
