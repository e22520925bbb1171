/*
 * Converts pixels between two color spaces through three stages: a normalizer, a color transform
 * and an extra-channel copier, all sharing one working depth and storage type. The constructor
 * stores the spaces and depths, picks the working format, derives per-channel working depths, and
 * builds the two buffers before the stages; each step relies on what the earlier ones set. Q runs
 * one batch of pixels through the buffers and stages. Stages can be swapped through the setters,
 * and the converter disposes any stage it replaces or releases.
 */
namespace A {
    using System;
    using ImageGear.Core;
    internal sealed class ColorConvertingConverter : PixelConverter {
        private struct ChannelData {
            public ImGearColorSpace ColorSpace;
            public object Palette;
            public int[] Depths;
            public int[] WorkingDepths;
            public LI Buffer;
        }
        private ColorConvertingConverter.ChannelData input;
        private ColorConvertingConverter.ChannelData output;
        private PixelConverter.WorkingFormat format;
        private TL normalizer;
        private IN colorTransform;
        private ExtraChannelCopier extraCopier;
        /// <summary>
        /// These Init calls must stay in this order. InitFormat needs the stored depths,
        /// InitWorkingDepths needs format.Depth, InitBuffers needs the working depths, and the
        /// three stage builders take the finished format.
        /// </summary>
        public ColorConvertingConverter(ImGearColorSpace source, object sourcePalette, int[] sourceDepths, ImGearColorSpace target, int[] targetDepths, PixelConverter.Settings settings) {
            ConverterFactory.Validate(ColorConvertingProvider.Instance, source, sourcePalette, sourceDepths, target, targetDepths);
            Store(source, sourcePalette, sourceDepths, target, targetDepths);
            InitFormat(settings);
            InitWorkingDepths(settings);
            InitBuffers();
            InitNormalizer(settings);
            InitColorTransform(settings);
            InitExtraCopier(settings);
            InitPalette();
        }
        private void Store(ImGearColorSpace source, object sourcePalette, int[] sourceDepths, ImGearColorSpace target, int[] targetDepths) {
            input.ColorSpace = source;
            input.Palette = sourcePalette;
            input.Depths = sourceDepths;
            output.ColorSpace = target;
            output.Depths = targetDepths;
        }
        private void InitFormat(PixelConverter.Settings settings) {
            int sourceColorDepth = GBB.M(input.Depths, input.ColorSpace.C);
            int sourceExtraDepth = GBB.M(input.Depths, input.ColorSpace.ExtraStartIndex, input.ColorSpace.GetExtraChannelCount(input.Depths.Length));
            int targetColorDepth = GBB.M(output.Depths, output.ColorSpace.C);
            int targetExtraDepth = GBB.M(output.Depths, output.ColorSpace.ExtraStartIndex, output.ColorSpace.GetExtraChannelCount(output.Depths.Length));
            if (ImGearColorSpaceIDs.I == input.ColorSpace.Color) {
                format.Depth = input.ColorSpace.Color == output.ColorSpace.Color ? sourceColorDepth : 8;
            } else if (ImGearColorSpaceIDs.I == output.ColorSpace.Color) {
                format.Depth = targetColorDepth;
            } else if (UsesProfileDepth(settings)) {
                format.Depth = HQ.A;
            } else if (0 < settings.WorkingDepth) {
                format.Depth = settings.WorkingDepth;
            } else {
                format.Depth = Math.Max(sourceColorDepth, targetColorDepth);
            }
            // Extra channels either follow the working depth or keep the larger of their two own
            // depths. The storage type is then chosen to hold whichever of the color and extra
            // depths is larger.
            int extraDepth = !settings.ExtraAtWorkingDepth ? Math.Max(sourceExtraDepth, targetExtraDepth) : format.Depth;
            format.StorageType = HDB.J(Math.Max(format.Depth, extraDepth));
        }
        private void InitWorkingDepths(PixelConverter.Settings settings) {
            input.WorkingDepths = (int[])input.Depths.Clone();
            if (ImGearColorSpaceIDs.I != input.ColorSpace.Color) {
                UAB.O(input.WorkingDepths, 0, input.ColorSpace.C, format.Depth);
            }
            output.WorkingDepths = (int[])output.Depths.Clone();
            UAB.O(output.WorkingDepths, 0, output.ColorSpace.C, format.Depth);
            if (settings.ExtraAtWorkingDepth) {
                if (input.ColorSpace.ContainsExtra) {
                    UAB.O(input.WorkingDepths, input.ColorSpace.ExtraStartIndex, input.ColorSpace.GetExtraChannelCount(input.Depths.Length), format.Depth);
                }
                if (output.ColorSpace.ContainsExtra) {
                    UAB.O(output.WorkingDepths, output.ColorSpace.ExtraStartIndex, output.ColorSpace.GetExtraChannelCount(output.Depths.Length), format.Depth);
                }
            }
        }
        private void InitBuffers() {
            input.Buffer = LI.M(input.Depths, format.StorageType, input.WorkingDepths);
            output.Buffer = LI.M(output.Depths, format.StorageType, output.WorkingDepths);
        }
        /// <summary>
        /// Returns true only when there is no custom color transform, the two color IDs differ, and
        /// HQ.B accepts the pair.
        /// </summary>
        private bool UsesProfileDepth(PixelConverter.Settings settings) {
            if (!settings.CustomColorTransform) {
                if (input.ColorSpace.Color != output.ColorSpace.Color) {
                    return HQ.B(input.ColorSpace, output.ColorSpace);
                }
            }
            return false;
        }
        private void InitNormalizer(PixelConverter.Settings settings) {
            if (settings.CustomNormalizer) {
                normalizer = new WL();
                return;
            }
            normalizer = TL.Z(format, input.ColorSpace, input.Depths.Length, output.ColorSpace, output.Depths.Length, settings.Pixel);
        }
        /// <summary>
        /// With CustomColorTransform set, the stage comes from PN.BB; ConverterFactory then assigns
        /// the profile transform through the ColorTransform setter.
        /// </summary>
        private void InitColorTransform(PixelConverter.Settings settings) {
            if (settings.CustomColorTransform) {
                colorTransform = PN.BB();
                return;
            }
            if (HQ.B(input.ColorSpace, output.ColorSpace)) {
                colorTransform = HQ.D(format, input.ColorSpace, output.ColorSpace);
                return;
            }
            colorTransform = IN.BB(format, input.ColorSpace, input.Palette, output.ColorSpace);
        }
        private void InitExtraCopier(PixelConverter.Settings settings) {
            if (settings.SkipExtraChannels) {
                // Skipping extra channels still builds a copier, from a NONE color space with zero
                // channels on both sides, so Q can call it unconditionally.
                ImGearColorSpace none = new ImGearColorSpace(ImGearColorSpaceIDs.NONE);
                extraCopier = ArrayExtraChannelCopier.Create(format, none, 0, none, 0);
                return;
            }
            extraCopier = ArrayExtraChannelCopier.Create(format, input.ColorSpace, input.Depths.Length, output.ColorSpace, output.Depths.Length);
        }
        private void InitPalette() {
            if (ImGearColorSpaceIDs.I == output.ColorSpace.Color) {
                int depth = output.Depths[0];
                if (ImGearColorSpaceIDs.I != input.ColorSpace.Color) {
                    output.Palette = EDB.J(depth);
                    return;
                }
                output.Palette = EDB.M((ImGearRGBQuad[])input.Palette, depth);
            }
        }
        public override PixelConverter.WorkingFormat Format {
            get {
                return format;
            }
        }
        public override object TargetPalette {
            get {
                return output.Palette;
            }
        }
        /// <summary>
        /// Each setter disposes the stage it replaces, if that stage is IDisposable, so the
        /// converter owns whatever stage it holds.
        /// </summary>
        public override TL Normalizer {
            set {
                LDB.A(value);
                DisposeStage(normalizer);
                normalizer = value;
            }
        }
        public override IN ColorTransform {
            set {
                LDB.A(value);
                DisposeStage(colorTransform);
                colorTransform = value;
            }
        }
        public override ExtraChannelCopier ExtraCopier {
            set {
                LDB.A(value);
                DisposeStage(extraCopier);
                extraCopier = value;
            }
        }
        /// <summary>
        /// The order of these steps matters. Both buffers are bound first. V runs on the input
        /// buffer before the transform reads normalizer.T. W runs on the output buffer after the
        /// transform writes to it. Extra channels are then copied straight from the input buffer to
        /// the output buffer, and output.Buffer.K runs last.
        /// </summary>
        public override void Q(ImGearArrayRef source, ImGearArrayRef target, int count) {
            input.Buffer.J(source, count);
            output.Buffer.J(target, count);
            input.Buffer.L();
            normalizer.V(input.Buffer.I, count);
            colorTransform.Y(normalizer.T, input.Depths.Length, output.Buffer.I, output.Depths.Length, count);
            normalizer.W(output.Buffer.I, count);
            extraCopier.Copy(input.Buffer.I, output.Buffer.I, count);
            output.Buffer.K();
        }
        protected override ImGearDIB R(ImGearDIB dib) {
            ImGearDIB result = ImGearDIB.M(dib.Width, dib.Height, output.ColorSpace, output.Depths, true);
            ImGearDIB.N(result, dib);
            // The palette is cloned so the new DIB does not share the converter's array.
            // SetPalette stores it only when the output space is I.
            ConverterFactory.SetPalette(result, ConverterFactory.ClonePalette(output.Palette));
            return result;
        }
        protected override void S(ImGearRasterPage page) {
            ConverterFactory.FinishPage(page);
        }
        /// <summary>
        /// Fields are set to null after disposal, so a later call passes null to DisposeStage and
        /// nothing is disposed twice.
        /// </summary>
        protected override void ReleaseStages() {
            DisposeStage(normalizer);
            normalizer = null;
            DisposeStage(colorTransform);
            colorTransform = null;
            DisposeStage(extraCopier);
            extraCopier = null;
        }
        private void DisposeStage(object stage) {
            if (stage != null && stage is IDisposable) {
                (stage as IDisposable).Dispose();
            }
        }
    }
}
