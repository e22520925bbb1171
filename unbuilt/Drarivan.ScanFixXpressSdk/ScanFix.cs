/*
 * Each private Apply method wraps one native algorithm entry point in NativeApi and runs it
 * against the image behind the shared scanHandle field. Every method follows one pattern. It
 * creates an ErrorInfo, may turn the public options object into a marshaler value or an array of
 * unmanaged pointers, and calls the native function with the handle, the options, the ErrorInfo
 * and the caller's ret value. A native return of zero is treated as failure and raised as the
 * exception that ErrorFactory builds from the ErrorInfo. Methods that allocate unmanaged pointer
 * arrays release them in a finally block, so the memory is freed whether the call succeeds or
 * throws.
 */
using System.ComponentModel;
using System;
using System.Diagnostics;
using System.Drawing.Printing;
using System.Windows.Forms;
using Drarivan.ScanFixXpressSdk;
using Interop;

namespace Drarivan.ScanFixXpressSdk
{
    public partial class ScanFix : System.ComponentModel.Component
    {
        /// <summary>
        /// The two debugger attributes make the debugger step over this wrapper and land in the
        /// caller. The options object goes straight to the native call without a marshaler
        /// conversion, and ret is forwarded unchanged.
        /// </summary>
        [DebuggerNonUserCode]
        [DebuggerStepThrough]
        private void ApplyInverseText(InverseTextOptions options, int ret)
        {
            // A new ErrorInfo is created for each call, so no details from an earlier run are
            // reused when building the exception.
            ErrorInfo info = new ErrorInfo();
            int result = NativeApi.SFX8_Algorithms_InverseText_Run(scanHandle, options, info, ret);
            // Only zero counts as failure. For example, a result of 1 or -1 skips the throw and
            // the method returns normally.
            if (result == 0)
            {
                // The exception's type and message come from ErrorFactory, which reads info after
                // the native call has had the chance to fill it.
                throw ErrorFactory.CreateException(info);
            }
        }

        [DebuggerNonUserCode]
        [DebuggerStepThrough]
        private void ApplyNegativeCorrection(NegativeCorrectionOptions options, int ret)
        {
            ErrorInfo info = new ErrorInfo();
            // Negative correction also passes its options object directly, the same as inverse
            // text.
            int result = NativeApi.SFX8_Algorithms_NegativeCorrection_Run(scanHandle, options, info, ret);
            if (result == 0)
            {
                throw ErrorFactory.CreateException(info);
            }
        }

        [DebuggerNonUserCode]
        [DebuggerStepThrough]
        private void ApplyDespeckle(DespeckleOptions options, int ret)
        {
            ErrorInfo info = new ErrorInfo();
            // Despeckle options are handed to the native side unconverted.
            int result = NativeApi.SFX8_Algorithms_Despeckle_Run(scanHandle, options, info, ret);
            if (result == 0)
            {
                throw ErrorFactory.CreateException(info);
            }
        }

        [DebuggerNonUserCode]
        [DebuggerStepThrough]
        private void ApplyBlankPageDetect(BlankPageDetectOptions options, int ret)
        {
            ErrorInfo info = new ErrorInfo();
            // Blank page detection passes its options directly.
            int result = NativeApi.SFX8_Algorithms_BlankPageDetect_Run(scanHandle, options, info, ret);
            if (result == 0)
            {
                throw ErrorFactory.CreateException(info);
            }
        }

        [DebuggerNonUserCode]
        [DebuggerStepThrough]
        private void ApplyBlankRectangleDetect(BlankRectangleDetectOptions options, int ret)
        {
            ErrorInfo info = new ErrorInfo();
            // Blank rectangle options are first converted by the marshaler, so the native side
            // receives the marshaler value rather than the options object.
            BlankRectangleDetectMarshaler n = BlankRectangleDetectMarshaler.FromOptions(options);
            int result = NativeApi.SFX8_Algorithms_BlankRectangleDetect_Run(scanHandle, n, info, ret);
            if (result == 0)
            {
                throw ErrorFactory.CreateException(info);
            }
        }

        [DebuggerNonUserCode]
        [DebuggerStepThrough]
        private void ApplyDilate(DilateOptions options, int ret)
        {
            ErrorInfo info = new ErrorInfo();
            // Dilate passes its options object directly.
            int result = NativeApi.SFX8_Algorithms_Dilate_Run(scanHandle, options, info, ret);
            if (result == 0)
            {
                throw ErrorFactory.CreateException(info);
            }
        }

        [DebuggerNonUserCode]
        [DebuggerStepThrough]
        private void ApplyErode(ErodeOptions options, int ret)
        {
            ErrorInfo info = new ErrorInfo();
            // Erode passes its options object directly.
            int result = NativeApi.SFX8_Algorithms_Erode_Run(scanHandle, options, info, ret);
            if (result == 0)
            {
                throw ErrorFactory.CreateException(info);
            }
        }

        /// <summary>
        /// Runs the GetBlankRectangle entry point with no options argument, so only the handle,
        /// info and ret cross to native code.
        /// </summary>
        [DebuggerNonUserCode]
        [DebuggerStepThrough]
        private void ApplyWithoutOptions1(int ret)
        {
            ErrorInfo info = new ErrorInfo();
            int result = NativeApi.SFX8_Algorithms_GetBlankRectangle_Run(scanHandle, info, ret);
            if (result == 0)
            {
                throw ErrorFactory.CreateException(info);
            }
        }

        [DebuggerNonUserCode]
        [DebuggerStepThrough]
        private void ApplyGetRectangle(GetRectangleOptions options, int ret)
        {
            ErrorInfo info = new ErrorInfo();
            // Rectangle options are converted through their marshaler before the native call.
            GetRectangleMarshaler n = GetRectangleMarshaler.FromOptions(options);
            int result = NativeApi.SFX8_Algorithms_GetRectangle_Run(scanHandle, n, info, ret);
            if (result == 0)
            {
                throw ErrorFactory.CreateException(info);
            }
        }

        /// <summary>
        /// Calls the DotShadingRemoval entry point without options, whereas ApplyDotShadingRemoval
        /// further down passes a DotShadingRemovalOptions object to the same named function.
        /// </summary>
        [DebuggerNonUserCode]
        [DebuggerStepThrough]
        private void ApplyWithoutOptions2(int ret)
        {
            ErrorInfo info = new ErrorInfo();
            int result = NativeApi.SFX8_Algorithms_DotShadingRemoval_Run(scanHandle, info, ret);
            if (result == 0)
            {
                throw ErrorFactory.CreateException(info);
            }
        }

        [DebuggerNonUserCode]
        [DebuggerStepThrough]
        private void ApplyWithoutOptions3(int ret)
        {
            ErrorInfo info = new ErrorInfo();
            // Like the other option-less wrappers, this sends only the handle, info and ret.
            int result = NativeApi.SFX8_Algorithms_WithoutOptions3_Run(scanHandle, info, ret);
            if (result == 0)
            {
                throw ErrorFactory.CreateException(info);
            }
        }

        [DebuggerNonUserCode]
        [DebuggerStepThrough]
        private void ApplyBlobRemoval(BlobRemovalOptions options, int ret)
        {
            ErrorInfo info = new ErrorInfo();
            // Blob removal options are converted into a marshaler value first.
            BlobRemovalMarshaler n = BlobRemovalMarshaler.FromOptions(options);
            int result = NativeApi.SFX8_Algorithms_BlobRemoval_Run(scanHandle, n, info, ret);
            if (result == 0)
            {
                throw ErrorFactory.CreateException(info);
            }
        }

        [DebuggerNonUserCode]
        [DebuggerStepThrough]
        private void ApplyBorderRemoval(BorderRemovalOptions options, int ret)
        {
            ErrorInfo info = new ErrorInfo();
            // Border removal options are converted into a marshaler value before the call.
            BorderRemovalMarshaler n = BorderRemovalMarshaler.FromOptions(options);
            int result = NativeApi.SFX8_Algorithms_BorderRemoval_Run(scanHandle, n, info, ret);
            if (result == 0)
            {
                throw ErrorFactory.CreateException(info);
            }
        }

        [DebuggerNonUserCode]
        [DebuggerStepThrough]
        private void ApplyCombRemoval(CombRemovalOptions options, int ret)
        {
            ErrorInfo info = new ErrorInfo();
            // Comb removal options are converted into a marshaler value before the call.
            CombRemovalMarshaler n = CombRemovalMarshaler.FromOptions(options);
            int result = NativeApi.SFX8_Algorithms_CombRemoval_Run(scanHandle, n, info, ret);
            if (result == 0)
            {
                throw ErrorFactory.CreateException(info);
            }
        }

        [DebuggerNonUserCode]
        [DebuggerStepThrough]
        private void ApplyDotShadingRemoval(DotShadingRemovalOptions options, int ret)
        {
            ErrorInfo info = new ErrorInfo();
            // This is the options-taking form of the dot shading call, with the object passed
            // unconverted.
            int result = NativeApi.SFX8_Algorithms_DotShadingRemoval_Run(scanHandle, options, info, ret);
            if (result == 0)
            {
                throw ErrorFactory.CreateException(info);
            }
        }

        [DebuggerNonUserCode]
        [DebuggerStepThrough]
        private void ApplyLineRemoval(LineRemovalOptions options, int ret)
        {
            ErrorInfo info = new ErrorInfo();
            // Line removal passes its options object directly.
            int result = NativeApi.SFX8_Algorithms_LineRemoval_Run(scanHandle, options, info, ret);
            if (result == 0)
            {
                throw ErrorFactory.CreateException(info);
            }
        }

        [DebuggerNonUserCode]
        [DebuggerStepThrough]
        private void ApplyRescale(RescaleOptions options, int ret)
        {
            ErrorInfo info = new ErrorInfo();
            // Rescale passes its options object directly.
            int result = NativeApi.SFX8_Algorithms_Rescale_Run(scanHandle, options, info, ret);
            if (result == 0)
            {
                throw ErrorFactory.CreateException(info);
            }
        }

        [DebuggerNonUserCode]
        [DebuggerStepThrough]
        private void ApplyRotate(RotateOptions options, int ret)
        {
            ErrorInfo info = new ErrorInfo();
            // Rotate options are converted into a marshaler value before crossing to native code.
            RotateMarshaler n = RotateMarshaler.FromOptions(options);
            int result = NativeApi.SFX8_Algorithms_Rotate_Run(scanHandle, n, info, ret);
            if (result == 0)
            {
                throw ErrorFactory.CreateException(info);
            }
        }

        [DebuggerNonUserCode]
        [DebuggerStepThrough]
        private void ApplyShear(ShearOptions options, int ret)
        {
            ErrorInfo info = new ErrorInfo();
            // Shear options are converted into a marshaler value before the call.
            ShearMarshaler n = ShearMarshaler.FromOptions(options);
            int result = NativeApi.SFX8_Algorithms_Shear_Run(scanHandle, n, info, ret);
            if (result == 0)
            {
                throw ErrorFactory.CreateException(info);
            }
        }

        [DebuggerNonUserCode]
        [DebuggerStepThrough]
        private void ApplySmoothObjects(SmoothObjectsOptions options, int ret)
        {
            ErrorInfo info = new ErrorInfo();
            // This is the options-taking SmoothObjects call; ApplyWithoutOptions4 calls the same
            // named function without options.
            int result = NativeApi.SFX8_Algorithms_SmoothObjects_Run(scanHandle, options, info, ret);
            if (result == 0)
            {
                throw ErrorFactory.CreateException(info);
            }
        }

        [DebuggerNonUserCode]
        [DebuggerStepThrough]
        private void ApplyWithoutOptions4(int ret)
        {
            ErrorInfo info = new ErrorInfo();
            // Calls SmoothObjects with only the handle, info and ret.
            int result = NativeApi.SFX8_Algorithms_SmoothObjects_Run(scanHandle, info, ret);
            if (result == 0)
            {
                throw ErrorFactory.CreateException(info);
            }
        }

        [DebuggerNonUserCode]
        [DebuggerStepThrough]
        private void ApplyImageRegistration(ImageRegistrationOptions options, int ret)
        {
            ErrorInfo info = new ErrorInfo();
            // Image registration passes its options object directly.
            int result = NativeApi.SFX8_Algorithms_ImageRegistration_Run(scanHandle, options, info, ret);
            if (result == 0)
            {
                throw ErrorFactory.CreateException(info);
            }
        }

        [DebuggerNonUserCode]
        [DebuggerStepThrough]
        private void ApplyImageDetergent(ImageDetergentOptions options, int ret)
        {
            ErrorInfo info = new ErrorInfo();
            // The detergent options are turned into an EnhancementInfo value that carries the
            // scalar settings.
            EnhancementInfo n = EnhancementInfo.FromOptions(options);
            // The color radius list becomes an array of unmanaged pointers. The allocation happens
            // before the try, so if the conversion itself throws there is nothing for the finally
            // block to free.
            nint[] HueRadiusPointer = ColorRadiusMarshaller.ToAlgorithmIntPtr(options.ColorRadiusList);
            try
            {
                // Unlike ColorDrop and VirtualBulb, this call passes no element count alongside
                // the pointer array.
                int result = NativeApi.SFX8_Algorithms_ImageDetergent_Run(scanHandle, n, HueRadiusPointer, info, ret);
                if (result == 0)
                {
                    throw ErrorFactory.CreateException(info);
                }
            }
            finally
            {
                // The finally block runs on both the success path and the throw path, so the
                // pointers are released even when a zero result raises an exception.
                ColorRadiusMarshaller.FreeHGlobalIPTRs(HueRadiusPointer);
            }
        }

        [DebuggerNonUserCode]
        [DebuggerStepThrough]
        private void ApplyAutoImageDetergent(AutoImageDetergentOptions options, int ret)
        {
            ErrorInfo info = new ErrorInfo();
            // Uses the same EnhancementInfo conversion and native entry point as
            // ApplyImageDetergent.
            EnhancementInfo n = EnhancementInfo.FromOptions(options);
            // A null pointer array is passed instead of a converted color radius list. Because
            // nothing is allocated, no try/finally release is needed.
            nint[] HueRadiusPointer = null;
            int result = NativeApi.SFX8_Algorithms_ImageDetergent_Run(scanHandle, n, HueRadiusPointer, info, ret);
            if (result == 0)
            {
                throw ErrorFactory.CreateException(info);
            }
        }

        [DebuggerNonUserCode]
        [DebuggerStepThrough]
        private void ApplyDetectColor(DetectColorOptions options, int ret)
        {
            ErrorInfo info = new ErrorInfo();
            // Color detection options are converted into a marshaler value before the call.
            DetectColorMarshaler n = DetectColorMarshaler.FromOptions(options);
            int result = NativeApi.SFX8_Algorithms_DetectColor_Run(scanHandle, n, info, ret);
            if (result == 0)
            {
                throw ErrorFactory.CreateException(info);
            }
        }

        [DebuggerNonUserCode]
        [DebuggerStepThrough]
        private void ApplyColorDrop(ColorDropOptions options, int ret)
        {
            ErrorInfo info = new ErrorInfo();
            // The scalar color drop settings go into the marshaler, while the color radius list is
            // converted separately on the next line.
            ColorDropMarshaler n = ColorDropMarshaler.FromOptions(options);
            // The unmanaged pointer array built here must be freed, which the finally block below
            // does.
            nint[] IPTRs = ColorRadiusMarshaller.ToAlgorithmIntPtr(options.ColorRadiusList);
            try
            {
                // The element count is taken from the array itself. For example, a conversion that
                // yields 3 pointers passes 3.
                int result = NativeApi.SFX8_Algorithms_ColorDrop_Run(scanHandle, n, IPTRs, IPTRs.Length, info, ret);
                if (result == 0)
                {
                    throw ErrorFactory.CreateException(info);
                }
            }
            finally
            {
                // The same helper that allocated the pointers releases them, whether the native
                // call succeeded or failed.
                ColorRadiusMarshaller.FreeHGlobalIPTRs(IPTRs);
            }
        }

        [DebuggerNonUserCode]
        [DebuggerStepThrough]
        private void ApplyVirtualBulb(VirtualBulbOptions options, int ret)
        {
            ErrorInfo info = new ErrorInfo();
            // Virtual bulb settings are converted into a marshaler, while the hue radius list is
            // handled separately.
            VirtualBulbMarshaler n = VirtualBulbMarshaler.FromOptions(options);
            // Hue radius entries use HueRadiusArrayHelper instead of ColorRadiusMarshaller, and
            // the matching free below uses the same helper.
            nint[] IPTRs = HueRadiusArrayHelper.ToAlgorithmIntPtr(options.HueRadiusList);
            try
            {
                // The pointer array's length is passed explicitly, the same as in the color drop
                // call.
                int result = NativeApi.SFX8_Algorithms_VirtualBulb_Run(scanHandle, n, IPTRs, IPTRs.Length, info, ret);
                if (result == 0)
                {
                    throw ErrorFactory.CreateException(info);
                }
            }
            finally
            {
                // Releases the hue radius pointers on both the success path and the exception
                // path.
                HueRadiusArrayHelper.FreeHGlobalIPTRs(IPTRs);
            }
        }

        [DebuggerNonUserCode]
        [DebuggerStepThrough]
        private void ApplyBrightnessContrast(BrightnessContrastOptions options, int ret)
        {
            ErrorInfo info = new ErrorInfo();
            // Brightness and contrast options are converted into a marshaler value first.
            BrightnessContrastMarshaler n = BrightnessContrastMarshaler.FromOptions(options);
            int result = NativeApi.SFX8_Algorithms_BrightnessContrast_Run(scanHandle, n, info, ret);
            if (result == 0)
            {
                throw ErrorFactory.CreateException(info);
            }
        }

        [DebuggerNonUserCode]
        [DebuggerStepThrough]
        private void ApplyWithoutOptions5(int ret)
        {
            ErrorInfo info = new ErrorInfo();
            // Runs SetDefaultImageProperties with no options, sending only the handle, info and
            // ret.
            int result = NativeApi.SFX8_Algorithms_SetDefaultImageProperties_Run(scanHandle, info, ret);
            if (result == 0)
            {
                throw ErrorFactory.CreateException(info);
            }
        }

        [DebuggerNonUserCode]
        [DebuggerStepThrough]
        private void ApplyFilterAverage(FilterAverageOptions options, int ret)
        {
            ErrorInfo info = new ErrorInfo();
            // Average filtering builds its FilterMarshaler through FromAverageOptions, and
            // ApplyFilterClose uses FromCloseOptions. Both feed the same Filter_Run entry point,
            // so the marshaler's contents distinguish the two filters.
            FilterMarshaler n = FilterMarshaler.FromAverageOptions(options);
            // The variable must be initialised because it is passed by ref. It starts at zero and
            // is not read after the call.
            nint returnKernelSize = IntPtr.Zero;
            // The native side receives returnKernelSize by reference and may write to it; this
            // method only checks the result code.
            int result = NativeApi.SFX8_Algorithms_Filter_Run(scanHandle, n, ref returnKernelSize, info, ret);
            if (result == 0)
            {
                throw ErrorFactory.CreateException(info);
            }
        }

        [DebuggerNonUserCode]
        [DebuggerStepThrough]
        private void ApplyFilterClose(FilterCloseOptions options, int ret)
        {
            ErrorInfo info = new ErrorInfo();
            // Close filtering fills the shared FilterMarshaler through FromCloseOptions before
            // calling the same Filter_Run function.
            FilterMarshaler n = FilterMarshaler.FromCloseOptions(options);
            // As in the average filter, the by-ref kernel size starts at zero and is ignored after
            // the native call.
            nint returnKernelSize = IntPtr.Zero;
            int result = NativeApi.SFX8_Algorithms_Filter_Run(scanHandle, n, ref returnKernelSize, info, ret);
            if (result == 0)
            {
                throw ErrorFactory.CreateException(info);
            }
        }
    }

}
