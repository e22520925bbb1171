/*
 * Runs OCR on a raster page through an ImageGear recognition engine and turns the engine's flat
 * letter stream into words made of RecognitionLetter values. RecogniseText first pushes the
 * per-call options (languages, character filter, filling method, tradeoff and rejection symbol)
 * onto the shared engine. It then imports the page, stops early on a blank page, auto-inverts when
 * extra languages are set, sets up zones and recognises. Finally it splits the letters into words
 * at spaces and newline marks. GetImageRotation uses the same engine, but it resets the engine
 * settings first and only measures skew and orientation. All engine state lives in the one
 * ImageGearRecognition built in the constructor, which Dispose releases.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using PriraTor.Recognition.Text.Ocr;
using PriraTor.Toolkits.ImageGear.Imaging;
using Microsoft.Extensions.Logging;
using ImageGear.Core;
using ImGearOcrPreprocessMode = ImageGear.Recognition.ImGearRecInvertMode;
using ImageGear.Recognition;

namespace PriraTor.Recognition.Text.ImageGear
{
    internal class ImageGearOcr : IDisposable
    {
        /// <summary>
        /// Outcome of RecogniseLoadedImage, which RecogniseText maps to its return value: Success
        /// gives the words, BlankPage gives an empty array, and anything else gives null.
        /// </summary>
        private enum OcrResultTypes
        {
            Success,
            BlankPage,
            Error
        }

        private readonly ILogger _logger;
        private readonly IExceptionWatcher _exceptionWatcher;
        /// <summary>
        /// The single engine holder used by every recognition and rotation call on this instance.
        /// Settings written to it persist between calls, so each public method sets or resets what
        /// it relies on.
        /// </summary>
        private readonly ImageGearRecognition _recognition;

        public ImageGearOcr(ILogger logger, 
                            IImageGearOcrEngineFactory ocr_engine_factory, 
                            IImageGearRecognitionInitialiser imagegear_ocr_initialiser,
                            IExceptionWatcher exception_watcher)
        {
            // The recognition object gets the engine factory and the initialiser, so engine
            // creation and default configuration happen inside ImageGearRecognition.
            _recognition = new ImageGearRecognition(logger, ocr_engine_factory, imagegear_ocr_initialiser);

            _logger = logger;
            _exceptionWatcher = exception_watcher;
        }

        public bool LogRecognitionText { get; set; }

        /// <summary>
        /// Maps the caller's character-set flags onto the engine filter bit by bit. For example,
        /// Alpha | Digit gives FILTER_ALPHA | FILTER_DIGIT. Bits that match none of the eight
        /// checks are dropped.
        /// </summary>
        private static ImGearRecFilter GetImGearRecFilter(ImageGearCharacterSet character_sets)
        {
            // Both "everything" and an unset value (0) mean no restriction, so they short-circuit
            // to FILTER_ALL rather than an empty filter.
            if (character_sets == ImageGearCharacterSet.All || character_sets == 0)
                return ImGearRecFilter.FILTER_ALL;

            ImGearRecFilter filter = ImGearRecFilter.FILTER_NONE;

            if (character_sets.HasFlag(ImageGearCharacterSet.Alpha))
                filter |= ImGearRecFilter.FILTER_ALPHA;

            if (character_sets.HasFlag(ImageGearCharacterSet.Digit))
                filter |= ImGearRecFilter.FILTER_DIGIT;

            if (character_sets.HasFlag(ImageGearCharacterSet.Lowercase))
                filter |= ImGearRecFilter.FILTER_LOWER;

            if (character_sets.HasFlag(ImageGearCharacterSet.Miscellaneous))
                filter |= ImGearRecFilter.FILTER_MISC;

            if (character_sets.HasFlag(ImageGearCharacterSet.Numbers))
                filter |= ImGearRecFilter.FILTER_NUMBERS;

            if (character_sets.HasFlag(ImageGearCharacterSet.Plus))
                filter |= ImGearRecFilter.FILTER_PLUS;

            if (character_sets.HasFlag(ImageGearCharacterSet.Punctuation))
                filter |= ImGearRecFilter.FILTER_PUNC;

            if (character_sets.HasFlag(ImageGearCharacterSet.Uppercase))
                filter |= ImGearRecFilter.FILTER_UPPER;

            return filter;
        }

        /// <summary>
        /// Computes the filter, logs which sets are in use, then writes it as the engine-wide
        /// default filter. Zones created later in RecogniseLoadedImage get the same filter set on
        /// them explicitly.
        /// </summary>
        private void LoadCharacterFilter(ImageGearCharacterSet character_sets)
        {
            ImGearRecFilter filter = GetImGearRecFilter(character_sets);

            // A FILTER_NONE result, from flags that match none of the mapped sets, is logged as
            // "all" sets, but the value assigned below is still FILTER_NONE.
            if (filter == ImGearRecFilter.FILTER_ALL || filter == ImGearRecFilter.FILTER_NONE)
            {
                _logger.LogInformation("Using All OCR Character Sets");
            }
            else
            {
                if (filter.HasFlag(ImGearRecFilter.FILTER_ALPHA))
                    _logger.LogInformation("Using Alpha (Upper and Lower) OCR Character Set");

                if (filter.HasFlag(ImGearRecFilter.FILTER_DIGIT))
                    _logger.LogInformation("Using Digit OCR Character Set");

                if (filter.HasFlag(ImGearRecFilter.FILTER_LOWER))
                    _logger.LogInformation("Using Alpha Lowercase Character Set");

                if (filter.HasFlag(ImGearRecFilter.FILTER_MISC))
                    _logger.LogInformation("Using Misc OCR Character Set");

                if (filter.HasFlag(ImGearRecFilter.FILTER_NUMBERS))
                    _logger.LogInformation("Using Numbers OCR Character Set");

                if (filter.HasFlag(ImGearRecFilter.FILTER_PLUS))
                    _logger.LogInformation("Using Custom OCR Character Set");

                if (filter.HasFlag(ImGearRecFilter.FILTER_PUNC))
                    _logger.LogInformation("Using Punctuation OCR Character Set");

                if (filter.HasFlag(ImGearRecFilter.FILTER_UPPER))
                    _logger.LogInformation("Using Alpha Uppercase OCR Character Set");
            }

            // Engine-wide setting: it stays in effect for later pages until it is overwritten.
            _recognition.OcrEngine.Recognition.DefaultFilter = filter;
        }

        private static ImGearRecFillingMethod FillingMethod(ImageGearFillingMethod filling_method_index)
        {
            switch (filling_method_index)
            {
                case ImageGearFillingMethod.Default:
                    return ImGearRecFillingMethod.FILLING_DEFAULT;
                case ImageGearFillingMethod.DraftDot24:
                    return ImGearRecFillingMethod.FILLING_24DRAFT;
                case ImageGearFillingMethod.DraftDot9:
                    return ImGearRecFillingMethod.FILLING_9DRAFT;
                case ImageGearFillingMethod.OcrA:
                    return ImGearRecFillingMethod.FILLING_OCRA;
                case ImageGearFillingMethod.OcrB:
                    return ImGearRecFillingMethod.FILLING_OCRB;
                case ImageGearFillingMethod.OmniFont:
                    return ImGearRecFillingMethod.FILLING_OMNIFONT;
                // Unrecognised enum values fall back to the engine default instead of throwing.
                default:
                    return ImGearRecFillingMethod.FILLING_DEFAULT;
            }
        }

        private void SetFillingMethod(ImageGearFillingMethod filling_method_index)
        {
            ImGearRecFillingMethod filling_method = FillingMethod(filling_method_index);

            _logger.LogDebug($"Setting Filling Method To: {filling_method}");

            _recognition.OcrEngine.Recognition.DefaultFillingMethod = filling_method;
        }

        /// <summary>
        /// Sets the engine-wide tradeoff. RecogniseLoadedImage separately picks the decomposition
        /// method and recognition module from the same option.
        /// </summary>
        private void SetPerformanceTradeoff(OcrPerformanceTradeoffs performance_tradeoff)
        {
            ImGearRecTradeoff tradeoff = PerformanceTradeoff(performance_tradeoff);

            _logger.LogDebug($"Setting Performance Tradeoff To: {tradeoff}");

            _recognition.OcrEngine.Recognition.Tradeoff = tradeoff;
        }

        /// <summary>
        /// None and any unmapped value give TRADEOFF_NONE; the two other options select between the
        /// engine's more-best-item and three-best-items modes.
        /// </summary>
        private static ImGearRecTradeoff PerformanceTradeoff(OcrPerformanceTradeoffs performance_tradeoff)
        {
            switch (performance_tradeoff)
            {
                case OcrPerformanceTradeoffs.None:
                    return ImGearRecTradeoff.TRADEOFF_NONE;
                case OcrPerformanceTradeoffs.MostQuickLeastAccurate:
                    return ImGearRecTradeoff.TRADEOFF_MORE_BEST_ITEM;
                case OcrPerformanceTradeoffs.AccurateLessQuick:
                    return ImGearRecTradeoff.TRADEOFF_THREE_BEST_ITEMS;
                default:
                    return ImGearRecTradeoff.TRADEOFF_NONE;
            }
        }


        /// <summary>
        /// Only the first character is used, so "ab" sets 'a'. An empty string sets a space.
        /// </summary>
        private void SetRejectionCharacter(string character)
        {
            if (character.Length > 0)
            {
                _recognition.OcrEngine.OutputManager.RejectionSymbol = character.First();
            } else
            {
                _recognition.OcrEngine.OutputManager.RejectionSymbol = ' ';
            }
        }

        /// <summary>
        /// Builds a plain string from the letter codes for logging. A null array propagates through
        /// the ?. chain, and new string(null) yields an empty string.
        /// </summary>
        private static string RecognitionLettersToString(ImGearRecLetter[] recognition_letters)
        {
            return new string(recognition_letters?.Select(l =>
            {
                return (char)l.Code;
            }).ToArray());
        }

        /// <summary>
        /// Groups the page's letters into words. A word ends at a space letter or at a letter
        /// flagged as a newline, and that newline letter stays inside the word. Any exception is
        /// logged and the words collected so far are returned, so a failure gives a partial or
        /// empty array rather than an error.
        /// </summary>
        private RecognitionWord[] GetRecognitionWordsFromRecPage(ImGearRecPage recognition_page, ImageGearRecognitionOptions recognition_options, bool log_recognition_text)
        {

            List<RecognitionWord> results = new List<RecognitionWord>();

            try
            {
                ImGearRecLetter[] recognition_letters = recognition_page.GetLetters();
                int letterIdx = 0;

                if (log_recognition_text)
                {
                    string recognition_text = RecognitionLettersToString(recognition_letters);
                    _logger.LogInformation("Recognition letters = " + recognition_text);
                }

                // Each outer pass builds at most one word. The final letterIdx++ steps over the
                // delimiter, either the space or the newline letter, that stopped the inner loop.
                while (letterIdx < recognition_letters.Length)
                {
                    ImGearRecLetter current_letter = recognition_letters.ElementAt(letterIdx);
                    // Vertical DPI of the recognised image, used to turn letter heights into font
                    // sizes.
                    int verticalRes = recognition_page.Image.YRes;

                    List<ImGearRecLetter> word_letters = new List<ImGearRecLetter>();

                    // Trace for "Hi there" with a newline after "there": the first pass stops at
                    // the space (index 2), and the second collects t,h,e,r,e and breaks on the
                    // final 'e', which carries the newline flag.
                    while (letterIdx < recognition_letters.Length && recognition_letters[letterIdx].Code != ' ')
                    {
                        current_letter = recognition_letters[letterIdx];
                        word_letters.Add(current_letter);

                        // The break happens before the increment, so letterIdx still points at the
                        // newline-flagged letter. The trailing-type check below and the outer
                        // increment rely on that.
                        if ((current_letter.Makeup & ImGearRecMakeupInfo.MAKEUP_NEWLINE) == ImGearRecMakeupInfo.MAKEUP_NEWLINE)
                            break;

                        letterIdx++;
                    }

                    // Consecutive spaces produce empty passes, which are skipped so no empty words
                    // are emitted.
                    if (word_letters.Count > 0)
                    {
                        RecognitionWord rWord = GetRecognitionWordFromImGearRecLetters(word_letters, recognition_options, verticalRes);

                        // The letter at letterIdx is the delimiter: a space, or the word's own
                        // last letter when a newline stopped it. Its makeup flags decide whether
                        // the word ends a line or a paragraph.
                        if (letterIdx < recognition_letters.Length)
                        {
                            current_letter = recognition_letters[letterIdx];

                            if (current_letter.Makeup.HasFlag(ImGearRecMakeupInfo.MAKEUP_NEWLINE))
                                rWord.Type = OcrWordTypes.WordWithTrailingNewLine;

                            // Checked after the newline flag, so a letter flagged with both marks
                            // the word as ending a paragraph.
                            if (current_letter.Makeup.HasFlag(ImGearRecMakeupInfo.MAKEUP_NEW_PARAGRAPH))
                                rWord.Type = OcrWordTypes.WordWithTrailingParagraph;
                        }

                        results.Add(rWord);
                    }

                    letterIdx++;
                }
            }
            catch (Exception ocrException)
            {
                _logger.LogError(ocrException, ocrException.ToString());
            }

            return results.ToArray();
        }

        /// <summary>
        /// Converts one word's engine letters. A null list gives a word with no letters.
        /// </summary>
        private static RecognitionWord GetRecognitionWordFromImGearRecLetters(List<ImGearRecLetter> ig_recognition_letters, ImageGearRecognitionOptions recognition_options, double vertical_resolution)
        {
            RecognitionWord rWord = new RecognitionWord();

            // The rejection replacement follows the same rule as SetRejectionCharacter: the first
            // character, or a space when the option is null or empty.
            if (ig_recognition_letters != null)
            {
                // load settings required
                char rejectionChar = string.IsNullOrEmpty(recognition_options.RejectionCharacter) ? ' ' : recognition_options.RejectionCharacter[0];

                // convert the ocrWord
                IEnumerable<RecognitionLetter> wordItem = 
                        ig_recognition_letters.Select(i => ConvertImGearRecLetter(i, vertical_resolution, rejectionChar));

                rWord.Letters.AddRange(wordItem);
            }

            return rWord;
        }

        /// <summary>
        /// Copies code, alternatives, confidence, box, baseline and bold/italic flags. FontSize is
        /// CapitalLetterHeight * 100 / DPI, truncated: a 42-pixel capital at 300 DPI gives 4200 /
        /// 300 = 14.
        /// </summary>
        private static RecognitionLetter ConvertImGearRecLetter(ImGearRecLetter current_letter, double vertical_resolution, char rejection_char)
        {
            RecognitionLetter recognitionLetter = new RecognitionLetter
            {
                Character = Convert.ToChar(current_letter.Code),
                AlternateCharacters = current_letter.AlternativeCharacters?.ToArray(),
                Confidence = current_letter.Confidence,
                Area = new Rectangle(current_letter.Rect.Left, current_letter.Rect.Top, current_letter.Rect.Width, 
                    current_letter.Rect.Height),
                BaseLine = (int) current_letter.Baseline,
                Source = LetterSource.OCR,
                FontBold = current_letter.FontAttribute.HasFlag(ImGearRecFontFlags.FONT_ATTRIB_BOLD),
                FontItalic = current_letter.FontAttribute.HasFlag(ImGearRecFontFlags.FONT_ATTRIB_ITALIC_OBLIQUE),
                FontSize = (int) ((current_letter.CapitalLetterHeight * 100) / vertical_resolution)
            };

            // Font look flags map to a concrete family. Roman is checked first, then sans-serif,
            // then constant-space, and Arial is used when none is set.
            if (current_letter.FontAttribute.HasFlag(ImGearRecFontFlags.FONT_LOOK_ROMAN))
                recognitionLetter.FontFamily = "Times New Roman";
            else if (current_letter.FontAttribute.HasFlag(ImGearRecFontFlags.FONT_LOOK_SANS_SERIF))
                recognitionLetter.FontFamily = "Arial";
            else if (current_letter.FontAttribute.HasFlag(ImGearRecFontFlags.FONT_LOOK_CONSTANT_SPACE))
                recognitionLetter.FontFamily = "Courier New";
            else
                recognitionLetter.FontFamily = "Arial";

            // U+FFFD is the Unicode replacement character. A letter with that code is reported
            // with the caller's rejection character instead.
            if (recognitionLetter.Character == '\uFFFD')
            {
                recognitionLetter.Character = rejection_char;
            }

            return recognitionLetter;
        }

        /// <summary>
        /// Preprocessing runs only when extra languages (LanguagesPlus) are configured. Otherwise
        /// the page is recognised exactly as imported.
        /// </summary>
        private void PreprocessImage(ImGearRecPage recognition_page, ImageGearRecognitionOptions options)
        {
            // Auto inversion recommended when using Multi lingual
            if (string.IsNullOrEmpty(_recognition.OcrEngine.Recognition.LanguagesPlus))
                return;

            // The preprocessing settings are first returned to a fixed baseline, so that only auto
            // inversion differs from it when Preprocess runs.
            ResetPreprocessOptions();

            _logger.LogDebug("Auto inverting recognition image");

            _recognition.OcrEngine.Preprocessing.InversionMode = ImGearOcrPreprocessMode.PREPROCESS_INVERT_AUTO;

            recognition_page.Image.Preprocess();
        }

        /// <summary>
        /// Fixed baseline for every preprocessing setting: advanced auto-deskew, no despeckle, no
        /// inversion, upright orientation and bilevel reductions.
        /// </summary>
        private void ResetPreprocessOptions()
        {
            _recognition.OcrEngine.Preprocessing.DeskewMode = ImGearRecDeskewMode.DESKEW_AUTO_ADVANCED;
            _recognition.OcrEngine.Preprocessing.DespeckleMode = false;
            _recognition.OcrEngine.Preprocessing.InversionMode = ImGearRecInvertMode.PREPROCESS_INVERT_OFF;
            _recognition.OcrEngine.Preprocessing.OrientationMode = ImGearRecOrientationMode.ORIENTATION_UPRIGHT;
            _recognition.OcrEngine.Preprocessing.PrimaryReductionMode = ImGearRecReductionMode.REDUCTION_BILEVEL;
            _recognition.OcrEngine.Preprocessing.ResEnhancementMode = ImGearRecResEnhancementMode.RESENHANCEMENT_MAINTAIN_ALL;
            _recognition.OcrEngine.Preprocessing.SecondaryReductionMode = ImGearRecReductionMode.REDUCTION_BILEVEL;
        }

        /// <summary>
        /// Steps: blank-page check, optional preprocessing, choice of decomposition method and
        /// module, zone setup, then Recognize. The filter and filling method are recomputed here
        /// because zones carry their own copies.
        /// </summary>
        private OcrResultTypes RecogniseLoadedImage(ImGearRecPage recognition_page, ImageGearRecognitionOptions recognition_options)
        {
            _logger.LogInformation("Performing OCR recognition");

            ImGearRecRecognitionModule recognition_module = ImGearRecRecognitionModule.RECOGNITION_MODULE_DEFAULT;
            ImGearRecFillingMethod fillingMethod = FillingMethod(recognition_options.FillingMethod);
            ImGearRecFilter filter = GetImGearRecFilter(recognition_options.CharacterSets);

            // A blank page returns before any preprocessing or zone work, and RecogniseText turns
            // this result into an empty word array.
            if (recognition_page.Image.DetectBlankPage())
            {
                _logger.LogInformation("Blank page detected - skipping recognition");
                return OcrResultTypes.BlankPage;
            }

            PreprocessImage(recognition_page, recognition_options);


            // None and MostQuickLeastAccurate choose the STANDARD decomposition with
            // RECOGNITION_MODULE_ALL, and AccurateLessQuick chooses FAST with the default module.
            // Other values leave DecompMethod as it was and keep the default module.
            switch (recognition_options.PerformanceTradeoff)
            {
                case OcrPerformanceTradeoffs.None:
                case OcrPerformanceTradeoffs.MostQuickLeastAccurate:
                    _logger.LogDebug("Locating zones on image using STANDARD decomposition method");
                    _recognition.OcrEngine.Recognition.DecompMethod = ImGearRecDecompositionMethod.METHOD_STANDARD;
                    recognition_module = ImGearRecRecognitionModule.RECOGNITION_MODULE_ALL;
                    break;
                case OcrPerformanceTradeoffs.AccurateLessQuick:
                    _logger.LogDebug("Locating zones on image using FAST decomposition method");
                    _recognition.OcrEngine.Recognition.DecompMethod = ImGearRecDecompositionMethod.METHOD_FAST;
                    recognition_module = ImGearRecRecognitionModule.RECOGNITION_MODULE_DEFAULT;
                    break;
            }

            // Zones are only configured when the caller asks for zone location or supplies an
            // area. The multi-language module can therefore only take effect in these branches.
            if (recognition_options.LocateZones || !recognition_options.Area.IsEmpty)
            {
                if (!string.IsNullOrEmpty(_recognition.OcrEngine.Recognition.LanguagesPlus))
                {
                    _logger.LogInformation("Using Multi-Language OCR");
                    recognition_module = ImGearRecRecognitionModule.RECOGNITION_MODULE_MULTILANGUAGE;
                }

                // LocateZones takes precedence: when it is set, any Area is ignored.
                if (recognition_options.LocateZones)
                {
                    recognition_page.Zones.Locate();

                    // Located zones are given the filter, filling method and module explicitly, so
                    // they do not depend on engine defaults.
                    for (int zoneIdx = 0; zoneIdx < recognition_page.Zones.Count; zoneIdx++)
                    {
                        recognition_page.Zones[zoneIdx].Filter = filter;
                        recognition_page.Zones[zoneIdx].FillingMethod = fillingMethod;
                        recognition_page.Zones[zoneIdx].RecognitionModule = recognition_module;
                    }
                }
                else if (!recognition_options.Area.IsEmpty)
                {
                    // Existing zones are cleared so that only the caller's rectangle is
                    // recognised.
                    recognition_page.Zones.Clear();

                    recognition_page.Zones.Add(new ImGearRecZone()
                    {
                        Filter = filter,
                        FillingMethod = fillingMethod,
                        RecognitionModule = recognition_module,
                        Rect =
                        {
                            Bottom = recognition_options.Area.Bottom,
                            Left = recognition_options.Area.Left,
                            Right = recognition_options.Area.Right,
                            Top = recognition_options.Area.Top,
                        }
                    });
                }
            }

            _logger.LogDebug("Recognizing text in page zones");
            // Recognition fills the page with letters that GetRecognitionWordsFromRecPage reads
            // back.
            recognition_page.Recognize();

            return OcrResultTypes.Success;
        }

        /// <summary>
        /// Writes every per-call option onto the shared engine. It must run before ImportPage and
        /// recognition, and its values persist until the next call or until GetImageRotation resets
        /// the engine.
        /// </summary>
        private void SetRecognitionOptions(ImageGearRecognitionOptions recongition_options)
        {
            _recognition.Languages.LoadCharacterSetLanguage(recongition_options.CharacterSetLanguages);

            // Use character set
            LoadCharacterFilter(recongition_options.CharacterSets);

            // set OCR filling method
            SetFillingMethod(recongition_options.FillingMethod);

            // set performance tradeoffs
            SetPerformanceTradeoff(recongition_options.PerformanceTradeoff);

            // set rejection character
            SetRejectionCharacter(recongition_options.RejectionCharacter);
        }

        /// <summary>
        /// Returns the recognised words, an empty array for a blank page, or null for other
        /// outcomes and for suppressed timeouts. Every other exception is reported to the exception
        /// watcher and rethrown.
        /// </summary>
        public RecognitionWord[] RecogniseText(RasterPage raster_page, ImageGearRecognitionOptions recognition_options, bool log_recognition_text)
        {
            try
            {
                try
                {
                    _logger.LogInformation("Loading recognition settings");
                    SetRecognitionOptions(recognition_options);

                    // The imported page is disposed when the block ends, so the words must be
                    // fully extracted inside it, which is why the conversion runs before
                    // returning.
                    using (ImGearRecPage rec = _recognition.OcrEngine.ImportPage(raster_page.Instance))
                    {
                        _logger.LogInformation("Recognition page loaded");

                        OcrResultTypes result = RecogniseLoadedImage(rec, recognition_options);

                        switch (result)
                        {
                            case OcrResultTypes.Success:
                                _logger.LogInformation("Processing recognition page results");
                                return GetRecognitionWordsFromRecPage(rec, recognition_options, log_recognition_text);
                            case OcrResultTypes.BlankPage:
                                return new RecognitionWord[0];
                            default:
                                return null;
                        }

                    }
                }
                catch (ImGearException igException)
                {
                    // The translated exception is thrown inside the outer try, so the outer
                    // catches see it too. If the translation gives a TimeoutException, it can be
                    // suppressed like a direct timeout.
                    throw _recognition.TranslateExceptionToWellKnownType(igException);
                }
            }
            catch (TimeoutException) when (recognition_options.SuppressTimeoutError)
            {
                // Suppressed timeouts return null without notifying the exception watcher.
                _logger.LogWarning("OCR Hard timeout - unable to recognise page text - discarding page results");
                return null;
            }
            catch (Exception exception)
            {
                // Everything not suppressed, including translated engine errors, is reported once
                // and then rethrown with its original stack.
                _exceptionWatcher.Notify(exception);
                throw;
            }
        }

        /// <summary>
        /// Measures skew slope and orientation without running recognition, using the same
        /// translation and reporting of exceptions as RecogniseText.
        /// </summary>
        public ImageRotation GetImageRotation(RasterPage raster_page)
        {
            try
            {
                try
                {
                    // Resets the engine settings so that options applied by an earlier
                    // RecogniseText do not affect detection. The reset also stays in effect until
                    // the next SetRecognitionOptions.
                    _recognition.OcrEngine.ResetToDefaultSettings();

                    using (ImGearRecPage rec = _recognition.OcrEngine.ImportPage(raster_page.Instance))
                    {
                        rec.Image.DetectSkew(out int slope, out ImGearRecOrientationMode orientation);
                        int rotationDegrees = GetRotationDegreesClockwise(orientation);

                        return new ImageRotation()
                        {
                            Slope = slope,
                            Orientation = rotationDegrees,
                        };
                    }
                }
                catch (ImGearException igException)
                {
                    throw _recognition.TranslateExceptionToWellKnownType(igException);
                }
            }
            catch (Exception exception)
            {
                _exceptionWatcher.Notify(exception);
                throw;
            }
        }

        /// <summary>
        /// Converts the detected orientation to clockwise degrees (0, 90, 180 or 270).
        /// </summary>
        private int GetRotationDegreesClockwise(ImGearRecOrientationMode orientation)
        {
            switch (orientation)
            {
                case ImGearRecOrientationMode.ORIENTATION_ROTATED_90:
                    return 90;
                case ImGearRecOrientationMode.ORIENTATION_ROTATED_180:
                    return 180;
                case ImGearRecOrientationMode.ORIENTATION_ROTATED_270:
                    return 270;
                case ImGearRecOrientationMode.ORIENTATION_UPRIGHT:
                    return 0;
                // An orientation outside the four known values is logged and treated as upright
                // (0).
                default:
                    _logger.LogWarning("Unable to determine page orientation");
                    return 0;
            }
        }

        #region Dispose Behaviour

        private bool _isDisposed;

        /// <summary>
        /// Guarded by _isDisposed so that repeated calls dispose the recognition object only once.
        /// </summary>
        protected void Dispose(bool disposing)
        {
            if (_isDisposed)
                return;

            if (disposing)
            {
                _recognition?.Dispose();
            }

            _isDisposed = true;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
