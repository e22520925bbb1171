/*
 * Chosen only when DirectCopy is set. It keeps depths as they are and pairs color spaces by their
 * color-channel counts.
 */
namespace A {
    using ImageGear.Core;
    internal sealed class DirectCopyProvider : ConverterFactory.IProvider {
        private DirectCopyProvider() {
        }
        public static readonly DirectCopyProvider Instance = new DirectCopyProvider();
        public bool Supports(ConverterFactory.Options options) {
            return options.DirectCopy;
        }
        public bool CanConvert(ImGearColorSpace source, ImGearColorSpace target) {
            // Pairs without extras need equal color counts. A source with extras needs a target
            // with more color channels or with extras. A target with extras paired with a source
            // without them needs fewer target color channels, for example 4 color channels to 3
            // plus extras.
            int difference = target.C - source.C;
            if (source.ContainsExtra) {
                return 0 < difference || target.ContainsExtra;
            }
            if (!target.ContainsExtra) {
                return difference == 0;
            }
            return 0 > difference;
        }
        public bool CanConvert(ImGearColorSpace source, int[] sourceDepths, ImGearColorSpace target, int[] targetDepths) {
            if (ImGearColorSpace.E(source, sourceDepths)) {
                if (ImGearColorSpace.E(target, targetDepths)) {
                    return sourceDepths.Length == targetDepths.Length;
                }
            }
            return false;
        }
        public int[] GetTargetDepths(ImGearColorSpace source, int[] sourceDepths, ImGearColorSpace target) {
            // Proposes a copy of the source depths unchanged, or null if the pair fails
            // CanConvert.
            int[] targetDepths = (int[])sourceDepths.Clone();
            if (!CanConvert(source, sourceDepths, target, targetDepths)) {
                return null;
            }
            return targetDepths;
        }
        public PixelConverter Create(ImGearColorSpace source, object sourcePalette, int[] sourceDepths, ImGearColorSpace target, int[] targetDepths, PixelConverter.Settings settings) {
            return new DirectCopyConverter(source, sourcePalette, sourceDepths, target, targetDepths, settings);
        }
    }
}
