/*
 * Bridges this component to its native image library through the handle in scanHandle. Every
 * method follows one pattern: create a fresh ErrorInfo, call a NativeApi function, and if it
 * returns zero, raise an exception built by ErrorFactory from whatever the native side wrote into
 * that ErrorInfo. The filter methods convert typed option objects into a FilterMarshaler and all
 * go through the same ImageFilter entry point. The custom filter also passes its weight grid
 * through unmanaged memory that it frees itself. LoadEnhancementOptions rebuilds a managed list
 * from the native side by asking for a count, then a kind per index, then dispatching each kind to
 * a reader or a factory in the rest of this file.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;
using Layout;

namespace Drarivan.ScanFixXpressSdk
{
   public partial class ScanFix : Component
   {
      /// <summary>
      /// Flattens the two-dimensional Weights grid row by row into an int array. It copies that
      /// array into an unmanaged buffer and hands the buffer's address to the native filter call
      /// together with the marshaled filter description. Height times Width must not exceed
      /// Weights.Length, because rgiWeights is sized from Weights.Length and the loops index it up
      /// to Height*Width-1. For a 2x3 grid, Weights[1,0] lands at index 3.
      /// </summary>
      [DebuggerStepThrough,DebuggerNonUserCode]
      private void ApplyCustomFilter2(FilterCustomOptions Options, int StatusId)
      {
         ErrorInfo oSdkException = new ErrorInfo();
         FilterMarshaler nativeStructure = FilterMarshaler.FromCustom(Options);
         int[] rgiWeights = new int[Options.Weights.Length];
         // Running write position into rgiWeights; after the loops it equals Height*Width.
         int num = 0;
         for (int i = 0; i < Options.Height; i++)
         {
            for (int j = 0; j < Options.Width; j++)
            {
               rgiWeights[num] = Options.Weights[i, j];
               num++;
            }
         }
         int num2 = 0;
         // Buffer size in bytes is the size of one int times the element count, so nine weights
         // give 4*9 = 36 bytes. Reading rgiWeights[0] throws IndexOutOfRangeException when Weights
         // is empty, before any unmanaged memory is allocated.
         num2 = (Marshal.SizeOf(rgiWeights[0])*rgiWeights.Length);
         IntPtr optionsStruct;
         // The buffer comes from AllocHGlobal and is outside the garbage collector's reach, so
         // each exit path below must free it exactly once.
         optionsStruct = Marshal.AllocHGlobal(num2);
         // The count copied is Weights.Length, matching the element count used to size the buffer.
         Marshal.Copy(rgiWeights, 0, optionsStruct, Options.Weights.Length);
         // The pointer goes by ref, so the native side receives the buffer's address alongside the
         // filter description and the status id.
         if (NativeApi.ScanFixXpress_ImageFilter(this.scanHandle, nativeStructure, ref optionsStruct, oSdkException, StatusId) == 0)
         {
            // Frees the buffer before throwing, because the throw leaves the method and the
            // success-path free below would not run.
            Marshal.FreeHGlobal(optionsStruct);
            throw ErrorFactory.CreateFrameworkException(oSdkException);
         }
         // Success path: the buffer is released once the native call has returned.
         Marshal.FreeHGlobal(optionsStruct);
      }

      /// <summary>
      /// Unlike the custom filter, the Gaussian filter needs no unmanaged buffer. All its
      /// parameters travel in the marshaler built by FromGaussian, and a zero pointer is passed in
      /// the ref slot.
      /// </summary>
      [DebuggerNonUserCode,DebuggerStepThrough]
      private void ApplyGaussianFilter2(FilterGaussianOptions Options, int StatusId)
      {
         ErrorInfo oSdkException = new ErrorInfo();
         FilterMarshaler nativeStructure = FilterMarshaler.FromGaussian(Options);
         IntPtr optionsStruct = IntPtr.Zero;
         if (NativeApi.ScanFixXpress_ImageFilter(this.scanHandle, nativeStructure, ref optionsStruct, oSdkException, StatusId) == 0)
         {
            throw ErrorFactory.CreateFrameworkException(oSdkException);
         }
      }

      /// <summary>
      /// Sends a FilterMarshaler from CreateDefault and a zero pointer through the same ImageFilter
      /// call the filter methods use. No caller options are involved.
      /// </summary>
      [DebuggerStepThrough,DebuggerNonUserCode]
      private void ClearFilterChain(int StatusId)
      {
         ErrorInfo oSdkException = new ErrorInfo();
         FilterMarshaler nativeStructure = FilterMarshaler.CreateDefault();
         IntPtr optionsStruct = IntPtr.Zero;
         if (NativeApi.ScanFixXpress_ImageFilter(this.scanHandle, nativeStructure, ref optionsStruct, oSdkException, StatusId) == 0)
         {
            throw ErrorFactory.CreateFrameworkException(oSdkException);
         }
      }

      /// <summary>
      /// Median variant of the marshaler-only filter call. The options become a FilterMarshaler and
      /// a zero pointer fills the ref argument.
      /// </summary>
      [DebuggerNonUserCode,DebuggerStepThrough]
      private void ApplyMedianFilter(FilterMedianOptions Options, int StatusId)
      {
         ErrorInfo oSdkException = new ErrorInfo();
         FilterMarshaler nativeStructure = FilterMarshaler.FromMedian(Options);
         IntPtr optionsStruct = IntPtr.Zero;
         if (NativeApi.ScanFixXpress_ImageFilter(this.scanHandle, nativeStructure, ref optionsStruct, oSdkException, StatusId) == 0)
         {
            throw ErrorFactory.CreateFrameworkException(oSdkException);
         }
      }

      /// <summary>
      /// Same shape as the median call, with the marshaler built by FromOpen.
      /// </summary>
      [DebuggerNonUserCode,DebuggerStepThrough]
      private void ApplyOpenFilter(FilterOpenOptions Options, int StatusId)
      {
         ErrorInfo oSdkException = new ErrorInfo();
         FilterMarshaler nativeStructure = FilterMarshaler.FromOpen(Options);
         IntPtr optionsStruct = IntPtr.Zero;
         if (NativeApi.ScanFixXpress_ImageFilter(this.scanHandle, nativeStructure, ref optionsStruct, oSdkException, StatusId) == 0)
         {
            throw ErrorFactory.CreateFrameworkException(oSdkException);
         }
      }

      /// <summary>
      /// Same shape, with the marshaler built by FromPrewitt; nothing is allocated that needs
      /// freeing.
      /// </summary>
      [DebuggerNonUserCode,DebuggerStepThrough]
      private void ApplyPrewittFilter(FilterPrewittOptions Options, int StatusId)
      {
         ErrorInfo oSdkException = new ErrorInfo();
         FilterMarshaler nativeStructure = FilterMarshaler.FromPrewitt(Options);
         IntPtr optionsStruct = IntPtr.Zero;
         if (NativeApi.ScanFixXpress_ImageFilter(this.scanHandle, nativeStructure, ref optionsStruct, oSdkException, StatusId) == 0)
         {
            throw ErrorFactory.CreateFrameworkException(oSdkException);
         }
      }

      /// <summary>
      /// Same shape, with the marshaler built by FromSobel.
      /// </summary>
      [DebuggerStepThrough,DebuggerNonUserCode]
      private void ApplySobelFilter(FilterSobelOptions Options, int StatusId)
      {
         ErrorInfo oSdkException = new ErrorInfo();
         FilterMarshaler nativeStructure = FilterMarshaler.FromSobel(Options);
         IntPtr optionsStruct = IntPtr.Zero;
         if (NativeApi.ScanFixXpress_ImageFilter(this.scanHandle, nativeStructure, ref optionsStruct, oSdkException, StatusId) == 0)
         {
            throw ErrorFactory.CreateFrameworkException(oSdkException);
         }
      }

      /// <summary>
      /// Same shape, with the marshaler built by FromUnsharp; failure surfaces as the exception
      /// ErrorFactory builds.
      /// </summary>
      [DebuggerStepThrough,DebuggerNonUserCode]
      private void ApplyUnsharpFilter(FilterUnsharpOptions Options, int StatusId)
      {
         ErrorInfo oSdkException = new ErrorInfo();
         FilterMarshaler nativeStructure = FilterMarshaler.FromUnsharp(Options);
         IntPtr optionsStruct = IntPtr.Zero;
         if (NativeApi.ScanFixXpress_ImageFilter(this.scanHandle, nativeStructure, ref optionsStruct, oSdkException, StatusId) == 0)
         {
            throw ErrorFactory.CreateFrameworkException(oSdkException);
         }
      }

      /// <summary>
      /// Passes only the handle and the status id to the native ExecuteSetting call; there are no
      /// options to marshal.
      /// </summary>
      [DebuggerStepThrough,DebuggerNonUserCode]
      private void ExecuteSetting(int StatusId)
      {
         ErrorInfo oSdkException = new ErrorInfo();
         if (NativeApi.ScanFixXpress_ExecuteSetting(this.scanHandle, oSdkException, StatusId) == 0)
         {
            throw ErrorFactory.CreateFrameworkException(oSdkException);
         }
      }

      /// <summary>
      /// Handle-and-status-only native call, with the same zero-means-failure check as
      /// ExecuteSetting.
      /// </summary>
      [DebuggerNonUserCode,DebuggerStepThrough]
      private void ExecuteToggle(int StatusId)
      {
         ErrorInfo oSdkException = new ErrorInfo();
         if (NativeApi.ScanFixXpress_ExecuteToggle(this.scanHandle, oSdkException, StatusId) == 0)
         {
            throw ErrorFactory.CreateFrameworkException(oSdkException);
         }
      }

      /// <summary>
      /// Handle-and-status-only native call; a zero result is turned into a framework exception.
      /// </summary>
      [DebuggerNonUserCode,DebuggerStepThrough]
      private void ExecuteFlag(int StatusId)
      {
         ErrorInfo oSdkException = new ErrorInfo();
         if (NativeApi.ScanFixXpress_ExecuteFlag(this.scanHandle, oSdkException, StatusId) == 0)
         {
            throw ErrorFactory.CreateFrameworkException(oSdkException);
         }
      }

      /// <summary>
      /// Handle-and-status-only native call to ExecuteMode.
      /// </summary>
      [DebuggerStepThrough,DebuggerNonUserCode]
      private void ExecuteMode(int StatusId)
      {
         ErrorInfo oSdkException = new ErrorInfo();
         if (NativeApi.ScanFixXpress_ExecuteMode(this.scanHandle, oSdkException, StatusId) == 0)
         {
            throw ErrorFactory.CreateFrameworkException(oSdkException);
         }
      }

      /// <summary>
      /// Handle-and-status-only native call to ExecuteLevel.
      /// </summary>
      [DebuggerStepThrough,DebuggerNonUserCode]
      private void ExecuteLevel(int StatusId)
      {
         ErrorInfo oSdkException = new ErrorInfo();
         if (NativeApi.ScanFixXpress_ExecuteLevel(this.scanHandle, oSdkException, StatusId) == 0)
         {
            throw ErrorFactory.CreateFrameworkException(oSdkException);
         }
      }

      /// <summary>
      /// The PerspectiveAdjustOptions object is handed straight to the native call without first
      /// being converted into a marshaler type.
      /// </summary>
      [DebuggerStepThrough,DebuggerNonUserCode]
      private void ApplyPerspectiveAdjust(PerspectiveAdjustOptions Options, int StatusId)
      {
         ErrorInfo oSdkException = new ErrorInfo();
         if (NativeApi.ScanFixXpress_ImagePerspectiveAdjust(this.scanHandle, Options, oSdkException, StatusId) == 0)
         {
            throw ErrorFactory.CreateFrameworkException(oSdkException);
         }
      }

      /// <summary>
      /// Replaces the contents of enhancements.Options with one entry per enhancement the native
      /// side reports, in index order. The index i is passed to each reader, where it arrives in
      /// the parameter named StatusId. If any native call fails or an unknown kind appears, the
      /// exception leaves behind the entries added before that point.
      /// </summary>
      [DebuggerNonUserCode,DebuggerStepThrough]
      private void LoadEnhancementOptions(Enhancements enhancements)
      {
         ErrorInfo oSdkException = new ErrorInfo();

         // Clearing first means repeated loads never accumulate duplicates; the list reflects only
         // the latest native state.
         enhancements.Options.Clear();
         int count = 0;
         // A count of zero skips the loop and leaves the list empty.
         if (NativeApi.ScanFixXpress_EnhancementsGetCount(this.scanHandle, oSdkException, ref count) == 0)
         {
            throw ErrorFactory.CreateFrameworkException(oSdkException);
         }
         for(int i = 0; i < count; i++){
            // The initial kind only gives the ref argument a definite value; the native call
            // overwrites it.
            EnhancementKind type = EnhancementKind.AutoBinarize;
            // The same ErrorInfo is reused for every native call in this method, so a failure
            // reports whatever the last failing call wrote into it.
            if (NativeApi.ScanFixXpress_EnhancementsGetType(this.scanHandle, oSdkException, i, ref type) == 0)
            {
               throw ErrorFactory.CreateFrameworkException(oSdkException);
            }
            // Kinds without native parameters, such as AutoBinarize, Flip and Negate, get a fresh
            // object from a Create factory and ignore i. Every other kind reads its settings for
            // index i from the native side.
            switch (type)
            {
               case EnhancementKind.AutoBinarize:
               {
                  enhancements.Options.Add(CreateAutoBinarizeOptions());
               }
               break;
               case EnhancementKind.Binarize:
               {
                  enhancements.Options.Add(ReadBinarizeOptions(i));
               }
               break;
               case EnhancementKind.CorrectInverseText:
               {
                  enhancements.Options.Add(ReadInverseTextOptions(i));
               }
               break;
               case EnhancementKind.CorrectNegativePage:
               {
                  enhancements.Options.Add(ReadNegativeCorrectionOptions(i));
               }
               break;
               case EnhancementKind.Deskew:
               {
                  enhancements.Options.Add(ReadDeskewOptions(i));
               }
               break;
               case EnhancementKind.Despeckle:
               {
                  enhancements.Options.Add(ReadDespeckleOptions(i));
               }
               break;
               case EnhancementKind.DetectBlankPage:
               {
                  enhancements.Options.Add(ReadBlankPageDetectOptions(i));
               }
               break;
               case EnhancementKind.DetectBlankRectangle:
               {
                  enhancements.Options.Add(ReadBlankRectangleDetectOptions(i));
               }
               break;
               case EnhancementKind.Dilate:
               {
                  enhancements.Options.Add(ReadDilateOptions(i));
               }
               break;
               case EnhancementKind.Erode:
               {
                  enhancements.Options.Add(ReadErodeOptions(i));
               }
               break;
               case EnhancementKind.Flip:
               {
                  enhancements.Options.Add(CreateFlipOptions());
               }
               break;
               case EnhancementKind.GetRectangle:
               {
                  enhancements.Options.Add(ReadRectangleOptions(i));
               }
               break;
               case EnhancementKind.Miror:
               {
                  enhancements.Options.Add(CreateMirrorOptions());
               }
               break;
               case EnhancementKind.Negate:
               {
                  enhancements.Options.Add(CreateNegateOptions());
               }
               break;
               case EnhancementKind.RemoveBlobs:
               {
                  enhancements.Options.Add(ReadBlobRemovalOptions(i));
               }
               break;
               case EnhancementKind.RemoveBorder:
               {
                  enhancements.Options.Add(ReadBorderRemovalOptions(i));
               }
               break;
               case EnhancementKind.RemoveCombs:
               {
                  enhancements.Options.Add(ReadCombRemovalOptions(i));
               }
               break;
               case EnhancementKind.RemoveDotShading:
               {
                  enhancements.Options.Add(ReadDotShadingRemovalOptions(i));
               }
               break;
               case EnhancementKind.RemoveLines:
               {
                  enhancements.Options.Add(ReadLineRemovalOptions(i));
               }
               break;
               case EnhancementKind.Rescale:
               {
                  enhancements.Options.Add(ReadRescaleOptions(i));
               }
               break;
               case EnhancementKind.Rotate:
               {
                  enhancements.Options.Add(ReadRotateOptions(i));
               }
               break;
               case EnhancementKind.Shear:
               {
                  enhancements.Options.Add(ReadShearOptions(i));
               }
               break;
               case EnhancementKind.SmoothObjects:
               {
                  enhancements.Options.Add(ReadSmoothObjectsOptions(i));
               }
               break;
               case EnhancementKind.SmoothZoom:
               {
                  enhancements.Options.Add(CreateSmoothZoomOptions());
               }
               break;
               case EnhancementKind.RegisterImage:
               {
                  enhancements.Options.Add(ReadImageRegistrationOptions(i));
               }
               break;
               // ImageDetergent is the one kind read through the general ReadEnhancementOption
               // reader rather than a kind-specific one.
               case EnhancementKind.ImageDetergent:
               {
                  enhancements.Options.Add(ReadEnhancementOption(i));
               }
               break;
               case EnhancementKind.DetectColor:
               {
                  enhancements.Options.Add(ReadDetectColorOptions(i));
               }
               break;
               case EnhancementKind.ColorDrop:
               {
                  enhancements.Options.Add(ReadColorDropOptions(i));
               }
               break;
               case EnhancementKind.VirtualBulb:
               {
                  enhancements.Options.Add(ReadVirtualBulbOptions(i));
               }
               break;
               case EnhancementKind.AdjustContrast:
               {
                  enhancements.Options.Add(ReadBrightnessContrastOptions(i));
               }
               break;
               case EnhancementKind.AutoAdjustContrast:
               {
                  enhancements.Options.Add(CreateAutoBrightnessContrastOptions());
               }
               break;
               case EnhancementKind.Filter:
               {
                  enhancements.Options.Add(ReadFilterOptions(i));
               }
               break;
               case EnhancementKind.AutoRotate:
               {
                  enhancements.Options.Add(CreateAutoRotateOptions());
               }
               break;
               case EnhancementKind.AutoCorrectInverseText:
               {
                  enhancements.Options.Add(CreateAutoInverseTextOptions());
               }
               break;
               case EnhancementKind.AutoRemoveHolePunch:
               {
                  enhancements.Options.Add(CreateAutoRemoveHolePunchOptions());
               }
               break;
               case EnhancementKind.AutoDespeckle:
               {
                  enhancements.Options.Add(CreateAutoDespeckleOptions());
               }
               break;
               case EnhancementKind.AutoSmoothBackground:
               {
                  enhancements.Options.Add(CreateAutoSmoothBackgroundOptions());
               }
               break;
               // PerspectiveAdjust uses a reader named with Get rather than Read, and it still
               // receives the index.
               case EnhancementKind.PerspectiveAdjust:
               {
                  enhancements.Options.Add(GetPerspectiveAdjustOptions(i));
               }
               break;
               // A kind not covered by any case stops the load. The error number and message are
               // filled in by hand here, because no native call has supplied them.
               default:{
                  oSdkException.Number = 14002;
                  oSdkException.Message = ErrorMessages.GetMessage(2415);
                  throw ErrorFactory.CreateFrameworkException(oSdkException);}
            }
         }
      }

      /// <summary>
      /// Builds the AutoBinarize entry purely in managed code, with no native query and no index.
      /// </summary>
      [DebuggerStepThrough,DebuggerNonUserCode]
      private static AutoBinarizeOptions CreateAutoBinarizeOptions()
      {
         AutoBinarizeOptions options = new AutoBinarizeOptions();
         return options;
      }

      /// <summary>
      /// The native call fills a BinarizeNative structure. Its fields are then copied into the
      /// public BinarizeOptions, and the raw Blur value is cast to the BinarizeBlur enum on the
      /// way.
      /// </summary>
      [DebuggerNonUserCode,DebuggerStepThrough]
      private BinarizeOptions ReadBinarizeOptions(int StatusId)
      {
         ErrorInfo oSdkException = new ErrorInfo();
         BinarizeNative options = new BinarizeNative();
         if (NativeApi.ScanFixXpress_EnhancementsGetOptionsBinarize(this.scanHandle, options, oSdkException, StatusId) == 0)
         {
            throw ErrorFactory.CreateFrameworkException(oSdkException);
         }
         // The cast does not check the value, so a Blur number with no matching BinarizeBlur
         // member still produces an enum holding that number.
         BinarizeOptions o = new BinarizeOptions(options.Brightness, options.Contrast, (BinarizeBlur) options.Blur, options.AdvancedFurnitureRemoval);
         return o;
      }

      /// <summary>
      /// InverseTextOptions is passed to the native call directly and comes back filled in place,
      /// so no separate native structure is needed.
      /// </summary>
      [DebuggerNonUserCode,DebuggerStepThrough]
      private InverseTextOptions ReadInverseTextOptions(int StatusId)
      {
         ErrorInfo oSdkException = new ErrorInfo();
         InverseTextOptions options = new InverseTextOptions();
         if (NativeApi.ScanFixXpress_EnhancementsGetOptionsInverseText(this.scanHandle, options, oSdkException, StatusId) == 0)
         {
            throw ErrorFactory.CreateFrameworkException(oSdkException);
         }
         return options;
      }

      /// <summary>
      /// Same in-place fill pattern as the inverse-text reader, for negative-page correction.
      /// </summary>
      [DebuggerStepThrough,DebuggerNonUserCode]
      private NegativeCorrectionOptions ReadNegativeCorrectionOptions(int StatusId)
      {
         ErrorInfo oSdkException = new ErrorInfo();
         NegativeCorrectionOptions options = new NegativeCorrectionOptions();
         if (NativeApi.ScanFixXpress_EnhancementsGetOptionsNegativeCorrection(this.scanHandle, options, oSdkException, StatusId) == 0)
         {
            throw ErrorFactory.CreateFrameworkException(oSdkException);
         }
         return options;
      }

      /// <summary>
      /// Same in-place fill pattern, returning the DespeckleOptions object the native call
      /// populated.
      /// </summary>
      [DebuggerStepThrough,DebuggerNonUserCode]
      private DespeckleOptions ReadDespeckleOptions(int StatusId)
      {
         ErrorInfo oSdkException = new ErrorInfo();
         DespeckleOptions options = new DespeckleOptions();
         if (NativeApi.ScanFixXpress_EnhancementsGetOptionsDespeckle(this.scanHandle, options, oSdkException, StatusId) == 0)
         {
            throw ErrorFactory.CreateFrameworkException(oSdkException);
         }
         return options;
      }

      /// <summary>
      /// Same in-place fill pattern, for blank-page detection settings.
      /// </summary>
      [DebuggerStepThrough,DebuggerNonUserCode]
      private BlankPageDetectOptions ReadBlankPageDetectOptions(int StatusId)
      {
         ErrorInfo oSdkException = new ErrorInfo();
         BlankPageDetectOptions options = new BlankPageDetectOptions();
         if (NativeApi.ScanFixXpress_EnhancementsGetOptionsBlankPageDetect(this.scanHandle, options, oSdkException, StatusId) == 0)
         {
            throw ErrorFactory.CreateFrameworkException(oSdkException);
         }
         return options;
      }

      /// <summary>
      /// Reads into a BlankRectangleDetectMarshaler and then builds the public options from it. The
      /// four position fields are combined into one System.Drawing.Rectangle, and the counts and
      /// the inverse flag are passed through unchanged.
      /// </summary>
      [DebuggerStepThrough,DebuggerNonUserCode]
      private BlankRectangleDetectOptions ReadBlankRectangleDetectOptions(int StatusId)
      {
         ErrorInfo oSdkException = new ErrorInfo();
         BlankRectangleDetectMarshaler options = new BlankRectangleDetectMarshaler();
         if (NativeApi.ScanFixXpress_EnhancementsGetOptionsBlankRectangleDetect(this.scanHandle, options, oSdkException, StatusId) == 0)
         {
            throw ErrorFactory.CreateFrameworkException(oSdkException);
         }
         // Rectangle takes left, top, width and height. X=10, Y=20, Width=100, Height=50 gives
         // Right=110 and Bottom=70.
         BlankRectangleDetectOptions o = new BlankRectangleDetectOptions(new Rectangle(options.X, options.Y, options.Width, options.Height), 
            options.MinBlanks, 
            options.MinBlankSize, 
            options.MaxFailures, 
            options.DetectInverse);
         return o;
      }
   }
}
