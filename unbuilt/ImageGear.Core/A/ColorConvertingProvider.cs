/*
 * Serves every conversion whose options leave DirectCopy off. It accepts most color-space pairs
 * and proposes target depths derived from the source.
 */
namespace A {
    using System;
    using ImageGear.Core;
    internal sealed class ColorConvertingProvider : ConverterFactory.IProvider {
        private ColorConvertingProvider() {
        }
        public static readonly ColorConvertingProvider Instance = new ColorConvertingProvider();
        private static ImGearColorSpace IndexedSpace = new ImGearColorSpace(ImGearColorSpaceIDs.I);
        public bool Supports(ConverterFactory.Options options) {
            return !options.DirectCopy;
        }
        public bool CanConvert(ImGearColorSpace source, ImGearColorSpace target) {
            // A target whose color matches IndexedSpace is accepted only when the source has as
            // many color channels as IndexedSpace.
            if (ColorConvertingProvider.IndexedSpace.Value == target.Color) {
                return ColorConvertingProvider.IndexedSpace.ColorChannelCount == source.ColorChannelCount;
            }
            return true;
        }
        public bool CanConvert(ImGearColorSpace source, int[] sourceDepths, ImGearColorSpace target, int[] targetDepths) {
            return ImGearColorSpace.E(source, sourceDepths) && ImGearColorSpace.E(target, targetDepths) && this.CanConvert(source, target);
        }
        public int[] GetTargetDepths(ImGearColorSpace source, int[] sourceDepths, ImGearColorSpace target) {
            int sourceDepth;
            if (source.Color != target.Color && ColorConvertingProvider.IndexedSpace.Value == source.Color) {
                sourceDepth = 8;
            } else {
                sourceDepth = GBB.M(sourceDepths, source.C);
            }
            int maxDepth = GBB.M(target.Color);
            int colorDepth = maxDepth < sourceDepth ? maxDepth : sourceDepth;
            int sourceExtraCount = source.GetExtraChannelCount(sourceDepths);
            int targetExtraCount = target.ContainsExtra ? Math.Max(1, sourceExtraCount) : 0;
            int[] targetDepths = new int[target.C + targetExtraCount];
            UAB.O(targetDepths, 0, target.C, colorDepth);
            if (0 < targetExtraCount) {
                if (0 < sourceExtraCount) {
                    Array.Copy(sourceDepths, source.ExtraStartIndex, targetDepths, target.ExtraStartIndex, targetExtraCount);
                } else {
                    UAB.O(targetDepths, target.ExtraStartIndex, targetExtraCount, sourceDepth);
                }
            }
            if (!CanConvert(source, sourceDepths, target, targetDepths)) {
                return null;
            }
            return targetDepths;
        }
        public PixelConverter Create(ImGearColorSpace source, object sourcePalette, int[] sourceDepths, ImGearColorSpace target, int[] targetDepths, PixelConverter.Settings settings) {
            return new ColorConvertingConverter(source, sourcePalette, sourceDepths, target, targetDepths, settings);
        }
    }
}
