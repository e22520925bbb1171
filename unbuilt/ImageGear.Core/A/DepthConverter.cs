/*
 * Changes channel depths while keeping the color space. Both depth arrays must have the same
 * length, and Q copies count * channel-count values from the input buffer to the output buffer
 * unchanged. KeepValues controls two things. With it, the input buffer is given the source depths
 * and palettes go through EDB.M. Without it, the input buffer is given the target depths and
 * palettes go through EDB.N.
 */
namespace A {
    using System;
    using ImageGear.Core;
    internal sealed class DepthConverter : LR {
        public struct Options {
            public bool KeepValues;
        }
        private struct ChannelData {
            public int[] Depths;
            public LI Buffer;
        }
        private static readonly Options DefaultOptions;
        private ChannelData input;
        private ChannelData output;
        private Options options;
        static DepthConverter() {
            DefaultOptions.KeepValues = false;
        }
        public DepthConverter(int[] sourceDepths, int[] targetDepths) : this(sourceDepths, targetDepths, DefaultOptions) {
        }
        public DepthConverter(int[] sourceDepths, int[] targetDepths, Options options) {
            CheckDepths(sourceDepths, targetDepths);
            Store(sourceDepths, targetDepths, options);
            InitBuffers(options);
        }
        private void CheckDepths(int[] sourceDepths, int[] targetDepths) {
            LDB.A(sourceDepths);
            LDB.A(targetDepths);
            LDB.C(sourceDepths.Length == targetDepths.Length, UFB.B(1749));
        }
        private void Store(int[] sourceDepths, int[] targetDepths, Options options) {
            input.Depths = sourceDepths;
            output.Depths = targetDepths;
            this.options = options;
        }
        private void InitBuffers(Options options) {
            // One storage type, chosen from the larger GBB.M value of the two sides, is shared by
            // both buffers so Q can move values between them with Array.Copy.
            HDB.GDB storageType = HDB.J(Math.Max(GBB.M(input.Depths), GBB.M(output.Depths)));
            input.Buffer = LI.M(input.Depths, storageType, options.KeepValues ? input.Depths : output.Depths);
            output.Buffer = LI.M(output.Depths, storageType, output.Depths);
        }
        private void CopyPalette(ImGearDIB result, ImGearDIB source) {
            if (ImGearColorSpaceIDs.I == result.ColorSpace.Color) {
                ImGearRGBQuad[] palette = source.Palette;
                int depth = result.ChannelDepths[0];
                result.Palette = options.KeepValues ? EDB.M(palette, depth) : EDB.N(palette, depth);
            }
        }
        public override void Q(ImGearArrayRef source, ImGearArrayRef target, int count) {
            input.Buffer.J(source, count);
            output.Buffer.J(target, count);
            input.Buffer.L();
            Array.Copy(input.Buffer.I.Content, input.Buffer.I.Offset, output.Buffer.I.Content, output.Buffer.I.Offset, count * input.Depths.Length);
            output.Buffer.K();
        }
        protected override ImGearDIB R(ImGearDIB dib) {
            // The DIB's own color space must accept the output depths, because the result keeps
            // that space and only swaps the depths.
            LDB.C(ImGearColorSpace.E(dib.ColorSpace, output.Depths), UFB.B(1862));
            ImGearDIB result = ImGearDIB.M(dib.Width, dib.Height, dib.ColorSpace, output.Depths, true);
            ImGearDIB.N(result, dib);
            CopyPalette(result, dib);
            return result;
        }
        /// <summary>
        /// Leaves the page as it is.
        /// </summary>
        protected override void S(ImGearRasterPage page) {
        }
    }
}
