/*
 * Copies pixel values between two spaces without a color transform, normalizer or extra copier,
 * and its provider pairs only depth arrays of equal length. The constructor checks the arguments
 * against DirectCopyProvider, stores them, picks a storage type and buffers, then prepares a
 * target palette. Q binds both buffers, copies count * channel-count values, and calls K on the
 * output buffer. Settings are accepted but not read.
 */
namespace A {
    using System;
    using ImageGear.Core;
    internal sealed class DirectCopyConverter : PixelConverter {
        private struct ChannelData {
            public ImGearColorSpace ColorSpace;
            public object Palette;
            public int[] Depths;
            public LI Buffer;
        }
        private DirectCopyConverter.ChannelData input;
        private DirectCopyConverter.ChannelData output;
        private PixelConverter.WorkingFormat format;
        public DirectCopyConverter(ImGearColorSpace source, object sourcePalette, int[] sourceDepths, ImGearColorSpace target, int[] targetDepths, PixelConverter.Settings settings) {
            ConverterFactory.Validate(DirectCopyProvider.Instance, source, sourcePalette, sourceDepths, target, targetDepths);
            Store(source, sourcePalette, sourceDepths, target, targetDepths);
            InitFormat();
            InitBuffers();
            InitPalette();
        }
        private void Store(ImGearColorSpace source, object sourcePalette, int[] sourceDepths, ImGearColorSpace target, int[] targetDepths) {
            input.ColorSpace = source;
            input.Palette = sourcePalette;
            input.Depths = sourceDepths;
            output.ColorSpace = target;
            output.Depths = targetDepths;
        }
        private void InitFormat() {
            format.StorageType = HDB.J(Math.Max(GBB.M(input.Depths), GBB.M(output.Depths)));
            // No working depth is chosen, so Depth is set to -1; only the storage type, sized for
            // the larger side, carries a value.
            format.Depth = -1;
        }
        private void InitBuffers() {
            input.Buffer = LI.M(input.Depths, format.StorageType, output.Depths);
            output.Buffer = LI.M(output.Depths, format.StorageType, output.Depths);
        }
        private void InitPalette() {
            if (ImGearColorSpaceIDs.I == output.ColorSpace.Color) {
                int depth = output.Depths[0];
                if (ImGearColorSpaceIDs.I != input.ColorSpace.Color) {
                    output.Palette = EDB.J(depth);
                    return;
                }
                output.Palette = EDB.N((ImGearRGBQuad[])input.Palette, depth);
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
        /// The value is never stored: this converter has no stages, and LDB.A is always handed null
        /// with UFB.B(1650).
        /// </summary>
        public override TL Normalizer {
            set {
                LDB.A((object)null, UFB.B(1650));
            }
        }
        public override IN ColorTransform {
            set {
                LDB.A((object)null, UFB.B(1650));
            }
        }
        public override ExtraChannelCopier ExtraCopier {
            set {
                LDB.A((object)null, UFB.B(1650));
            }
        }
        public override void Q(ImGearArrayRef source, ImGearArrayRef target, int count) {
            input.Buffer.J(source, count);
            output.Buffer.J(target, count);
            input.Buffer.L();
            // The element count comes from the output side. The provider's CanConvert requires
            // both depth arrays to have the same length, so the input holds as many values.
            Array.Copy(input.Buffer.I.Content, input.Buffer.I.Offset, output.Buffer.I.Content, output.Buffer.I.Offset, count * output.Depths.Length);
            output.Buffer.K();
        }
        protected override ImGearDIB R(ImGearDIB dib) {
            ImGearDIB result = ImGearDIB.M(dib.Width, dib.Height, output.ColorSpace, output.Depths, true);
            ImGearDIB.N(result, dib);
            ConverterFactory.SetPalette(result, ConverterFactory.ClonePalette(output.Palette));
            return result;
        }
        protected override void S(ImGearRasterPage page) {
            ConverterFactory.FinishPage(page);
        }
        /// <summary>
        /// No stages are held, so there is nothing to release.
        /// </summary>
        protected override void ReleaseStages() {
        }
    }
}
