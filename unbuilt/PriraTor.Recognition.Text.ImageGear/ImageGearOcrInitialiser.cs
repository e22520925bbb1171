/*
 * Supplies the two initialisation steps used by ImageGearRecognition: registering the common image
 * formats, and applying a fixed baseline configuration to the OCR engine. The baseline is reset to
 * engine defaults, then set explicitly, and ImageGearOcr's per-call options later overwrite
 * several of these values.
 */
using PriraTor.Toolkits.ImageGear;
using ImageGear.Recognition;
using Microsoft.Extensions.Logging;

namespace PriraTor.Recognition.Text.ImageGear
{
    internal class ImageGearOcrInitialiser : IImageGearRecognitionInitialiser
    {
        private readonly ILogger _logger;
        private readonly bool _decompSingleColumnMode;

        public ImageGearOcrInitialiser(ILogger logger, bool decomp_single_column_mode)
        {
            _logger = logger;
            _decompSingleColumnMode = decomp_single_column_mode;
        }

        public void IntialiseFormats()
        {
            ImageGearAssemblies.InitCommonFormats();
        }

        public void Configure(ImageGearRecognition imagegear_recognition)
        {
            _logger.LogInformation("Loading Recognition Defaults");

            // Reset comes first so that the explicit values below sit on a known state.
            imagegear_recognition.OcrEngine.ResetToDefaultSettings();

            // ensure default settings set
            imagegear_recognition.OcrEngine.OutputManager.RejectionSymbol = '~';
            // Baseline: '~' as the rejection symbol, the default character set, the unrestricted
            // filter, the default filling method, no inversion, word-level output and no tradeoff.
            imagegear_recognition.Languages.LoadDefaultCharacterSet();
            imagegear_recognition.OcrEngine.Recognition.DefaultFilter = ImGearRecFilter.FILTER_ALL;
            imagegear_recognition.OcrEngine.Recognition.DefaultFillingMethod = ImGearRecFillingMethod.FILLING_DEFAULT;
            imagegear_recognition.OcrEngine.Preprocessing.InversionMode = ImGearRecInvertMode.PREPROCESS_INVERT_OFF;
            imagegear_recognition.OcrEngine.OutputManager.Level = ImGearRecOutputLevel.OUTPUT_WORD;
            imagegear_recognition.OcrEngine.Recognition.Tradeoff = ImGearRecTradeoff.TRADEOFF_NONE;
            // The only value that varies between initialisers; it comes from
            // ImageGearOcrFactory.Create.
            imagegear_recognition.OcrEngine.Recognition.DecompSingleColumnModeEnabled = _decompSingleColumnMode;
        }
    }
}
