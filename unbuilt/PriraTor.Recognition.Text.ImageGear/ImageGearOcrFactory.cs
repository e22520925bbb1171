/*
 * Builds an ImageGearOcr for each call. The logger, engine factory and exception watcher are
 * shared, and each OCR instance gets a new initialiser that carries the single-column
 * decomposition flag.
 */
using Microsoft.Extensions.Logging;

namespace PriraTor.Recognition.Text.ImageGear
{
    internal class ImageGearOcrFactory
    {
        private readonly ILogger _logger;
        private readonly IImageGearOcrEngineFactory _ocrEngineFactory;
        private readonly IExceptionWatcher _exceptionWatcher;

        public ImageGearOcrFactory(ILogger logger, IImageGearOcrEngineFactory ocr_engine_factory, IExceptionWatcher exception_watcher)
        {
            _logger = logger;
            _ocrEngineFactory = ocr_engine_factory;
            _exceptionWatcher = exception_watcher;
        }

        public ImageGearOcr Create(bool decomp_single_column_mode)
        {
            // The flag is fixed per initialiser, so OCR instances created with different flags do
            // not share this setting.
            ImageGearOcrInitialiser ocrInitialiser = new ImageGearOcrInitialiser(_logger, decomp_single_column_mode);

            return new ImageGearOcr(_logger, _ocrEngineFactory, ocrInitialiser, _exceptionWatcher);
        }
    }
}
