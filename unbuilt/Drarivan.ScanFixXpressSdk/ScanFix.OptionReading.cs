/*
 * Reads the native library's current settings for each image operation and returns them as managed
 * option objects. Each Read method creates a fresh ErrorInfo, calls the matching native getter
 * with the scanHandle field and the caller's globalHandle, and throws the exception built by
 * ErrorFactory when the getter returns zero. Some option types are passed straight to the native
 * getter to be filled in. Others are read into an Interop marshaler and then rebuilt, with its
 * Left/Top/Width/Height turned into a Rectangle and its rgb bytes turned into a Color. The static
 * Create methods make no native call and return a default-constructed object.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;

namespace Drarivan.ScanFixXpressSdk
{
    public partial class ScanFix : System.ComponentModel.Component
    {
        #region Accessor Methods

        /// <summary>
        /// Passes a new DilateOptions straight to the native getter, which fills it in place; the
        /// same object is returned once the call reports success.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough, System.Diagnostics.DebuggerNonUserCode]
        private DilateOptions ReadDilateOptions(int globalHandle)
        {
            // Each call gets its own ErrorInfo, which the native getter fills when it fails, so
            // the exception built below describes this call only.
            Interop.ErrorInfo errorInfo = new Interop.ErrorInfo();
            DilateOptions options = new DilateOptions();
            // A return of zero means failure; any other value is taken as success and the filled
            // options are returned.
            if (Interop.NativeApi.SCANFIXWEB_GetDilateOptions(scanHandle, options, errorInfo, globalHandle) == 0)
            {
                // HandleLibraryError builds the exception from the filled ErrorInfo and this
                // method throws it, so callers never receive a half-filled options object.
                throw Interop.ErrorFactory.HandleLibraryError(errorInfo);
            }
            return options;
        }


        /// <summary>
        /// Same direct-fill pattern as ReadDilateOptions, using the erode getter and an
        /// ErodeOptions instance.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        [System.Diagnostics.DebuggerStepThrough]
        private ErodeOptions ReadErodeOptions(int globalHandle)
        {
            Interop.ErrorInfo errorInfo = new Interop.ErrorInfo();
            ErodeOptions options = new ErodeOptions();
            if (Interop.NativeApi.SCANFIXWEB_GetErodeOptions(scanHandle, options, errorInfo, globalHandle) == 0)
            {
                throw Interop.ErrorFactory.HandleLibraryError(errorInfo);
            }
            return options;
        }


        /// <summary>
        /// Static and free of native calls, so it works without scanHandle; it returns a
        /// FlipOptions built by its parameterless constructor.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough, System.Diagnostics.DebuggerNonUserCode]
        private static FlipOptions CreateFlipOptions()
        {
            FlipOptions options = new FlipOptions();
            return options;
        }


        /// <summary>
        /// Reads the rectangle settings into a GetRectangleMarshaler, then builds an immutable
        /// GetRectangleOptions from the marshaler's fields.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        [System.Diagnostics.DebuggerNonUserCode]
        private GetRectangleOptions ReadRectangleOptions(int globalHandle)
        {
            Interop.ErrorInfo errorInfo = new Interop.ErrorInfo();
            Interop.GetRectangleMarshaler marshaler = new Interop.GetRectangleMarshaler();
            if (Interop.NativeApi.SCANFIXWEB_GetGetRectangleOptions(scanHandle, marshaler, errorInfo, globalHandle) == 0)
            {
                throw Interop.ErrorFactory.HandleLibraryError(errorInfo);
            }
            // Rectangle takes left, top, width and height, so Left 10, Top 20, Width 100, Height
            // 50 gives a region whose right edge is 110 and bottom edge is 70; Color.FromArgb with
            // three arguments makes an opaque colour, so rgbRed 255, rgbGreen 0, rgbBlue 0 gives
            // opaque red.
            GetRectangleOptions options = new GetRectangleOptions(new Rectangle(marshaler.Left, marshaler.Top, marshaler.Width, marshaler.Height), Color.FromArgb((int)marshaler.Color.rgbRed, (int)marshaler.Color.rgbGreen, (int)marshaler.Color.rgbBlue), marshaler.Threshold);
            return options;
        }


        [System.Diagnostics.DebuggerStepThrough, System.Diagnostics.DebuggerNonUserCode]
        private static MirrorOptions CreateMirrorOptions()
        {
            MirrorOptions options = new MirrorOptions();
            return options;
        }


        [System.Diagnostics.DebuggerNonUserCode]
        [System.Diagnostics.DebuggerStepThrough]
        private static NegateOptions CreateNegateOptions()
        {
            NegateOptions options = new NegateOptions();
            return options;
        }


        /// <summary>
        /// Reads blob-removal settings through a marshaler because the managed options are built
        /// from a Rectangle plus scalar limits rather than filled directly.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough, System.Diagnostics.DebuggerNonUserCode]
        private BlobRemovalOptions ReadBlobRemovalOptions(int globalHandle)
        {
            Interop.ErrorInfo errorInfo = new Interop.ErrorInfo();
            Interop.BlobRemovalMarshaler marshaler = new Interop.BlobRemovalMarshaler();
            if (Interop.NativeApi.SCANFIXWEB_GetBlobRemovalOptions(scanHandle, marshaler, errorInfo, globalHandle) == 0)
            {
                throw Interop.ErrorFactory.HandleLibraryError(errorInfo);
            }
            // The pixel-count bounds and minimum density are copied unchanged; only the four
            // position fields are combined into a Rectangle.
            BlobRemovalOptions options = new BlobRemovalOptions(new Rectangle(marshaler.Left, marshaler.Top, marshaler.Width, marshaler.Height), marshaler.MinimumPixelCount, marshaler.MaximumPixelCount, marshaler.MinimumDensity);
            return options;
        }


        /// <summary>
        /// Reads border-removal settings through a marshaler and rebuilds them with the replacement
        /// colour converted to a Color.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        [System.Diagnostics.DebuggerNonUserCode]
        private BorderRemovalOptions ReadBorderRemovalOptions(int globalHandle)
        {
            Interop.ErrorInfo errorInfo = new Interop.ErrorInfo();
            Interop.BorderRemovalMarshaler marshaler = new Interop.BorderRemovalMarshaler();
            if (Interop.NativeApi.SCANFIXWEB_GetBorderRemovalOptions(scanHandle, marshaler, errorInfo, globalHandle) == 0)
            {
                throw Interop.ErrorFactory.HandleLibraryError(errorInfo);
            }
            // Thirteen values go to the constructor by position, so their order must match its
            // parameters; swapping two values of the same type, such as a page width and a page
            // height, would still compile.
            BorderRemovalOptions options = new BorderRemovalOptions(Color.FromArgb((int)marshaler.Color.rgbRed, (int)marshaler.Color.rgbGreen, (int)marshaler.Color.rgbBlue), marshaler.BorderSpeckSize, marshaler.CropBorder, marshaler.DeskewBorder, marshaler.ReplaceBorder, marshaler.MinimumPageWidth, marshaler.MinimumPageHeight, marshaler.MaximumPageWidth, marshaler.MaximumPageHeight, marshaler.PageSpeckSize, marshaler.Quality, marshaler.EdgeCleanup, marshaler.MinimumConfidence);
            return options;
        }

        /// <summary>
        /// Reads comb-removal settings through a marshaler; the search area becomes a Rectangle and
        /// the comb measurements and confidence are passed through unchanged.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        [System.Diagnostics.DebuggerNonUserCode]
        private CombRemovalOptions ReadCombRemovalOptions(int globalHandle)
        {
            Interop.ErrorInfo errorInfo = new Interop.ErrorInfo();
            Interop.CombRemovalMarshaler marshaler = new Interop.CombRemovalMarshaler();
            if (Interop.NativeApi.SCANFIXWEB_GetCombRemovalOptions(scanHandle, marshaler, errorInfo, globalHandle) == 0)
            {
                throw Interop.ErrorFactory.HandleLibraryError(errorInfo);
            }
            CombRemovalOptions options = new CombRemovalOptions(new Rectangle(marshaler.Left, marshaler.Top, marshaler.Width, marshaler.Height), marshaler.CombHeight, marshaler.CombSpacing, marshaler.HorizontalLineThickness, marshaler.VerticalLineThickness, marshaler.MinimumCombLength, marshaler.MinimumConfidence);
            return options;
        }

        /// <summary>
        /// Direct-fill read: the DotShadingRemovalOptions instance itself is handed to the native
        /// getter.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        [System.Diagnostics.DebuggerNonUserCode]
        private DotShadingRemovalOptions ReadDotShadingRemovalOptions(int globalHandle)
        {
            Interop.ErrorInfo errorInfo = new Interop.ErrorInfo();
            DotShadingRemovalOptions options = new DotShadingRemovalOptions();
            if (Interop.NativeApi.SCANFIXWEB_GetDotShadingRemovalOptions(scanHandle, options, errorInfo, globalHandle) == 0)
            {
                throw Interop.ErrorFactory.HandleLibraryError(errorInfo);
            }
            return options;
        }

        /// <summary>
        /// Direct-fill read of the line-removal settings into a new LineRemovalOptions.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        [System.Diagnostics.DebuggerNonUserCode]
        private LineRemovalOptions ReadLineRemovalOptions(int globalHandle)
        {
            Interop.ErrorInfo errorInfo = new Interop.ErrorInfo();
            LineRemovalOptions options = new LineRemovalOptions();
            if (Interop.NativeApi.SCANFIXWEB_GetLineRemovalOptions(scanHandle, options, errorInfo, globalHandle) == 0)
            {
                throw Interop.ErrorFactory.HandleLibraryError(errorInfo);
            }
            return options;
        }

        /// <summary>
        /// Direct-fill read of the rescale settings into a new RescaleOptions.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough, System.Diagnostics.DebuggerNonUserCode]
        private RescaleOptions ReadRescaleOptions(int globalHandle)
        {
            Interop.ErrorInfo errorInfo = new Interop.ErrorInfo();
            RescaleOptions options = new RescaleOptions();
            if (Interop.NativeApi.SCANFIXWEB_GetRescaleOptions(scanHandle, options, errorInfo, globalHandle) == 0)
            {
                throw Interop.ErrorFactory.HandleLibraryError(errorInfo);
            }
            return options;
        }

        /// <summary>
        /// Reads the rotation angle and fill colour through a RotateMarshaler and rebuilds them as
        /// a RotateOptions.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough, System.Diagnostics.DebuggerNonUserCode]
        private RotateOptions ReadRotateOptions(int globalHandle)
        {
            Interop.ErrorInfo errorInfo = new Interop.ErrorInfo();
            Interop.RotateMarshaler marshaler = new Interop.RotateMarshaler();
            if (Interop.NativeApi.SCANFIXWEB_GetRotateOptions(scanHandle, marshaler, errorInfo, globalHandle) == 0)
            {
                throw Interop.ErrorFactory.HandleLibraryError(errorInfo);
            }
            RotateOptions options = new RotateOptions(marshaler.Angle, Color.FromArgb((int)marshaler.Color.rgbRed, (int)marshaler.Color.rgbGreen, (int)marshaler.Color.rgbBlue));
            return options;
        }

        /// <summary>
        /// Same shape as ReadRotateOptions: an angle and a fill colour, read through a
        /// ShearMarshaler.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough, System.Diagnostics.DebuggerNonUserCode]
        private ShearOptions ReadShearOptions(int globalHandle)
        {
            Interop.ErrorInfo errorInfo = new Interop.ErrorInfo();
            Interop.ShearMarshaler marshaler = new Interop.ShearMarshaler();
            if (Interop.NativeApi.SCANFIXWEB_GetShearOptions(scanHandle, marshaler, errorInfo, globalHandle) == 0)
            {
                throw Interop.ErrorFactory.HandleLibraryError(errorInfo);
            }
            ShearOptions options = new ShearOptions(marshaler.Angle, Color.FromArgb((int)marshaler.Color.rgbRed, (int)marshaler.Color.rgbGreen, (int)marshaler.Color.rgbBlue));
            return options;
        }

        /// <summary>
        /// Direct-fill read of the smoothing settings into a new SmoothObjectsOptions.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough, System.Diagnostics.DebuggerNonUserCode]
        private SmoothObjectsOptions ReadSmoothObjectsOptions(int globalHandle)
        {
            Interop.ErrorInfo errorInfo = new Interop.ErrorInfo();
            SmoothObjectsOptions options = new SmoothObjectsOptions();
            if (Interop.NativeApi.SCANFIXWEB_GetSmoothObjectsOptions(scanHandle, options, errorInfo, globalHandle) == 0)
            {
                throw Interop.ErrorFactory.HandleLibraryError(errorInfo);
            }
            return options;
        }

        /// <summary>
        /// Static factory with no native call; it returns a default SmoothZoomOptions.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        [System.Diagnostics.DebuggerStepThrough]
        private static SmoothZoomOptions CreateSmoothZoomOptions()
        {
            SmoothZoomOptions options = new SmoothZoomOptions();
            return options;
        }


        /// <summary>
        /// Direct-fill read of the registration settings into a new ImageRegistrationOptions.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        [System.Diagnostics.DebuggerStepThrough]
        private ImageRegistrationOptions ReadImageRegistrationOptions(int globalHandle)
        {
            Interop.ErrorInfo errorInfo = new Interop.ErrorInfo();
            ImageRegistrationOptions options = new ImageRegistrationOptions();
            if (Interop.NativeApi.SCANFIXWEB_GetImageRegistrationOptions(scanHandle, options, errorInfo, globalHandle) == 0)
            {
                throw Interop.ErrorFactory.HandleLibraryError(errorInfo);
            }
            return options;
        }


        /// <summary>
        /// Reads the detergent settings and returns one of two option types, chosen from the
        /// IsAutomatic flag and the colour count, so callers receive the base type
        /// EnhancementOption.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough, System.Diagnostics.DebuggerNonUserCode]
        private EnhancementOption ReadEnhancementOption(int globalHandle)
        {
            Interop.ErrorInfo errorInfo = new Interop.ErrorInfo();
            Interop.EnhancementInfo marshaler = new Interop.EnhancementInfo();
            // Set by the native getter to a native colour list; it is only released below when the
            // count is positive and the pointer is non-zero.
            IntPtr nPtr;
            EnhancementOption item;

            if (Interop.NativeApi.SCANFIXWEB_GetAutoImageDetergentOptions(scanHandle, marshaler, out nPtr, errorInfo, globalHandle) == 0)
            {
                throw Interop.ErrorFactory.HandleLibraryError(errorInfo);
            }

            // IsAutomatic true with count 0 gives Auto3Color; false with count 0 gives Auto8Color;
            // true with a positive count, say 5, gives ColorCount mode holding 5.
            if (marshaler.IsAutomatic && marshaler.ColorCount == 0)
            {
                AutoImageDetergentOptions options = new AutoImageDetergentOptions(AutomaticMode.Auto3Color, marshaler.ColorCount);
                item = options;
            }
            else if (!marshaler.IsAutomatic && marshaler.ColorCount == 0)
            {
                AutoImageDetergentOptions options = new AutoImageDetergentOptions(AutomaticMode.Auto8Color, marshaler.ColorCount);
                item = options;
            }
            else if (marshaler.IsAutomatic && marshaler.ColorCount > 0)
            {
                AutoImageDetergentOptions options = new AutoImageDetergentOptions(AutomaticMode.ColorCount, marshaler.ColorCount);
                item = options;
            }
            else
            {
                // Reached when IsAutomatic is false with a non-zero count, or with a negative
                // count whatever the flag, so only this branch builds options from the native
                // colour list in nPtr.
                ImageDetergentOptions options = new ImageDetergentOptions(nPtr, marshaler.ColorCount);
                item = options;
            }

            // The count is copied to a local because the release call takes it by ref.
            int colorCount = marshaler.ColorCount;
            // The options object is already built at this point, so its constructor sees the
            // native colour list before it is freed; a count of zero or a null pointer skips the
            // release.
            if (colorCount > 0 && nPtr.ToInt64() != 0)
            {
                Interop.NativeApi.SCANFIXWEB_ReleaseDetergentColors(ref nPtr, ref colorCount);
            }
            return item;
        }


        /// <summary>
        /// Reads colour-detection settings through a marshaler and rebuilds them as a
        /// DetectColorOptions.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough, System.Diagnostics.DebuggerNonUserCode]
        private DetectColorOptions ReadDetectColorOptions(int globalHandle)
        {
            Interop.ErrorInfo errorInfo = new Interop.ErrorInfo();
            Interop.DetectColorMarshaler marshaler = new Interop.DetectColorMarshaler();
            if (Interop.NativeApi.SCANFIXWEB_GetDetectColorOptions(scanHandle, marshaler, errorInfo, globalHandle) == 0)
            {
                throw Interop.ErrorFactory.HandleLibraryError(errorInfo);
            }
            // The four threshold values are narrowed to byte for the constructor; the mode and the
            // two flags pass through unchanged.
            DetectColorOptions options = new DetectColorOptions(marshaler.DetectionMode, (byte)marshaler.ColorThreshold, (byte)marshaler.GrayThreshold, marshaler.IgnoreBackground, (byte)marshaler.BackgroundThreshold, marshaler.UseSaturation, (byte)marshaler.SaturationThreshold);
            return options;
        }


        /// <summary>
        /// Reads the drop-colour settings, along with a native colour list and its count returned
        /// through out parameters.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        [System.Diagnostics.DebuggerStepThrough]
        private ColorDropOptions ReadColorDropOptions(int globalHandle)
        {
            Interop.ErrorInfo errorInfo = new Interop.ErrorInfo();
            Interop.ColorDropMarshaler marshaler = new Interop.ColorDropMarshaler();
            int pColorCount = 0;
            IntPtr pColors;

            if (Interop.NativeApi.SCANFIXWEB_GetDropColorsOptions(scanHandle, marshaler, out pColors, out pColorCount, errorInfo, globalHandle) == 0)
            {
                throw Interop.ErrorFactory.HandleLibraryError(errorInfo);
            }

            // The options are built from pColors before the release call, so the constructor reads
            // the list while it is still allocated.
            ColorDropOptions options = new ColorDropOptions(marshaler.Tolerance, marshaler.ReplaceMode, pColors, pColorCount);
            // Called after every successful read, with no check on the count or the pointer; a
            // failed read throws above and never reaches it.
            Interop.NativeApi.SCANFIXWEB_ReleaseDropColors(ref pColors, ref pColorCount);
            return options;
        }


        /// <summary>
        /// Same flow as ReadColorDropOptions: read tolerance and a native colour list, build the
        /// options, then release the list.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough, System.Diagnostics.DebuggerNonUserCode]
        private VirtualBulbOptions ReadVirtualBulbOptions(int globalHandle)
        {
            Interop.ErrorInfo errorInfo = new Interop.ErrorInfo();
            Interop.VirtualBulbMarshaler marshaler = new Interop.VirtualBulbMarshaler();
            int pColorCount = 0;
            IntPtr pColors;

            if (Interop.NativeApi.SCANFIXWEB_GetVirtualBulbOptions(scanHandle, marshaler, out pColors, out pColorCount, errorInfo, globalHandle) == 0)
            {
                throw Interop.ErrorFactory.HandleLibraryError(errorInfo);
            }

            VirtualBulbOptions options = new VirtualBulbOptions(marshaler.Tolerance, pColors, pColorCount);
            Interop.NativeApi.SCANFIXWEB_ReleaseBulbColors(ref pColors, ref pColorCount);
            return options;
        }


        /// <summary>
        /// Reads brightness and contrast settings through a marshaler and maps the integer
        /// adjustment code to the managed enum.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough, System.Diagnostics.DebuggerNonUserCode]
        private BrightnessContrastOptions ReadBrightnessContrastOptions(int globalHandle)
        {
            Interop.ErrorInfo errorInfo = new Interop.ErrorInfo();
            Interop.BrightnessContrastMarshaler marshaler = new Interop.BrightnessContrastMarshaler();
            if (Interop.NativeApi.SCANFIXWEB_GetBrightnessOptions(scanHandle, marshaler, errorInfo, globalHandle) == 0)
            {
                throw Interop.ErrorFactory.HandleLibraryError(errorInfo);
            }
            int enumValue = marshaler.Adjustment;
            BrightnessContrastAdjustment enhancements;
            // Codes 1 to 4 map to NoFix, Automatic, ForceAdaptive and ForceGlobal; any other
            // value, such as 0 or 5, falls back to NoFix, the same as code 1.
            switch (enumValue)
            {
                case 1: { enhancements = BrightnessContrastAdjustment.NoFix; break;}
                case 2: { enhancements = BrightnessContrastAdjustment.Automatic; break;}
                case 3: { enhancements = BrightnessContrastAdjustment.ForceAdaptive; break;}
                case 4: { enhancements = BrightnessContrastAdjustment.ForceGlobal; break;}
                default: { enhancements = BrightnessContrastAdjustment.NoFix; break;}
            }
            // Brightness and contrast levels are narrowed to byte, while the sensitivity and the
            // two adjust flags are passed as read.
            BrightnessContrastOptions options = new BrightnessContrastOptions(enhancements, marshaler.Sensitivity, (byte)marshaler.BrightnessLow, (byte)marshaler.BrightnessMid, (byte)marshaler.BrightnessHigh, marshaler.AdjustBrightness, marshaler.AdjustContrast, (byte)marshaler.ContrastLow, (byte)marshaler.ContrastMid, (byte)marshaler.ContrastHigh);
            return options;
        }

        /// <summary>
        /// Static factory with no native call; it returns a default AutoBrightnessContrastOptions.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        [System.Diagnostics.DebuggerStepThrough]
        private static AutoBrightnessContrastOptions CreateAutoBrightnessContrastOptions()
        {
            AutoBrightnessContrastOptions options = new AutoBrightnessContrastOptions();
            return options;
        }


        /// <summary>
        /// Reads the active filter and returns the options subclass matching its integer type code,
        /// along with a native matrix pointer that only the custom filter uses.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        [System.Diagnostics.DebuggerStepThrough]
        private EnhancementOption ReadFilterOptions(int globalHandle)
        {
            Interop.ErrorInfo errorInfo = new Interop.ErrorInfo();
            Interop.FilterMarshaler marshaler = new Interop.FilterMarshaler();
            IntPtr nPtr;
            if (Interop.NativeApi.SCANFIXWEB_GetFilterOptions(scanHandle, marshaler, out nPtr, errorInfo, globalHandle) == 0)
            {
                throw Interop.ErrorFactory.HandleLibraryError(errorInfo);
            }
            // Starts as null so that a type code matched by no case below can be detected after
            // the switch.
            EnhancementOption options = null;

            // Codes 8, 7, 3, 6 and 2 give average, close, median, open and unsharp options, each
            // built from kernel size, iterations and threshold.
            int filterType = marshaler.FilterType;
            switch (filterType)
            {
            case 8:
                {
                    FilterAverageOptions item4 = new FilterAverageOptions(marshaler.KernelWidth, marshaler.KernelHeight, marshaler.Iterations, marshaler.Threshold);
                    options = item4;
                    break;
                }
            case 7:
                {
                    FilterCloseOptions item4 = new FilterCloseOptions(marshaler.KernelWidth, marshaler.KernelHeight, marshaler.Iterations, marshaler.Threshold);
                    options = item4;
                    break;
                }
            case 9:
                {
                    // Only the custom filter also takes the divisor, bias and the native matrix,
                    // passed by ref so the constructor can read it.
                    FilterCustomOptions item4 = new FilterCustomOptions(marshaler.KernelWidth, marshaler.KernelHeight, marshaler.Iterations, marshaler.Threshold, marshaler.Divisor, marshaler.Bias, ref nPtr);
                    // The matrix is released right after the custom options are built; no other
                    // case releases nPtr.
                    Interop.NativeApi.SCANFIXWEB_ReleaseFilterMatrix(ref nPtr);
                    options = item4;
                    break;
                }
            // Codes 1, 17 and 18 all give the same FilterGaussianOptions, so the managed object
            // does not record which of the three codes was read.
            case 1:
            case 17:
            case 18:
                {
                    FilterGaussianOptions item4 = new FilterGaussianOptions(marshaler.KernelWidth, marshaler.KernelHeight, marshaler.Iterations, marshaler.Threshold);
                    options = item4;
                    break;
                }
            case 19:
                {
                    // Built with no arguments; the kernel, iteration and threshold fields read
                    // from the marshaler are not used for this filter.
                    FilterLaplacianOptions item4 = new FilterLaplacianOptions();
                    options = item4;
                    break;
                }
            case 3:
                {
                    FilterMedianOptions item4 = new FilterMedianOptions(marshaler.KernelWidth, marshaler.KernelHeight, marshaler.Iterations, marshaler.Threshold);
                    options = item4;
                    break;
                }
            case 6:
                {
                    FilterOpenOptions item4 = new FilterOpenOptions(marshaler.KernelWidth, marshaler.KernelHeight, marshaler.Iterations, marshaler.Threshold);
                    options = item4;
                    break;
                }
            // For Prewitt, code 21 gives horizontal and code 20 gives vertical; the marshaler's
            // numeric fields are not used.
            case 21:
                {
                    FilterPrewittOptions item4 = new FilterPrewittOptions(FilterDirection.Horizontal);
                    options = item4;
                    break;
                }
            case 20:
                {
                    FilterPrewittOptions item4 = new FilterPrewittOptions(FilterDirection.Vertical);
                    options = item4;
                    break;
                }
            // For Sobel, code 23 gives horizontal and code 22 gives vertical, following the same
            // odd and even split as Prewitt.
            case 23:
                {
                    FilterSobelOptions item4 = new FilterSobelOptions(FilterDirection.Horizontal);
                    options = item4;
                    break;
                }
            case 22:
                {
                    FilterSobelOptions item4 = new FilterSobelOptions(FilterDirection.Vertical);
                    options = item4;
                    break;
                }
            case 2:
                {
                    FilterUnsharpOptions item4 = new FilterUnsharpOptions(marshaler.KernelWidth, marshaler.KernelHeight, marshaler.Iterations, marshaler.Threshold);
                    options = item4;
                    break;
                }
            }
            // An unrecognised type code, for example 4, leaves options null and raises a library
            // error with code 14002 and message 2415 instead of returning null.
            if (options == null)
            {
                throw Interop.ErrorFactory.HandleLibraryError(14002, Interop.ErrorMessages.GetMessage(2415));
            }
            return options;
        }

        /// <summary>
        /// Static factory with no native call; it returns a default AutoRotateOptions.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        [System.Diagnostics.DebuggerStepThrough]
        private static AutoRotateOptions CreateAutoRotateOptions()
        {
            AutoRotateOptions options = new AutoRotateOptions();
            return options;
        }

        /// <summary>
        /// Static factory with no native call; it returns a default AutoInverseTextOptions.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        [System.Diagnostics.DebuggerStepThrough]
        private static AutoInverseTextOptions CreateAutoInverseTextOptions()
        {
            AutoInverseTextOptions options = new AutoInverseTextOptions();
            return options;
        }

        /// <summary>
        /// Static factory with no native call; it returns a default AutoRemoveHolePunchOptions.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        [System.Diagnostics.DebuggerStepThrough]
        private static AutoRemoveHolePunchOptions CreateAutoRemoveHolePunchOptions()
        {
            AutoRemoveHolePunchOptions options = new AutoRemoveHolePunchOptions();
            return options;
        }


        /// <summary>
        /// Static factory with no native call; it returns a default AutoDespeckleOptions.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        [System.Diagnostics.DebuggerNonUserCode]
        private static AutoDespeckleOptions CreateAutoDespeckleOptions()
        {
            AutoDespeckleOptions options = new AutoDespeckleOptions();
            return options;
        }


        /// <summary>
        /// Static factory with no native call; it returns a default AutoSmoothBackgroundOptions.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        [System.Diagnostics.DebuggerStepThrough]
        private static AutoSmoothBackgroundOptions CreateAutoSmoothBackgroundOptions()
        {
            AutoSmoothBackgroundOptions options = new AutoSmoothBackgroundOptions();
            return options;
        }

        #endregion
    }
}
