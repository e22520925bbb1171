namespace A {
    using System.Collections;
    using ImageGear.Core;
    internal sealed class ConverterFactory {
        private static readonly ArrayList Providers;
        static ConverterFactory() {
            Providers = new ArrayList();
            Providers.Add(DirectCopyProvider.Instance);
            Providers.Add(ColorConvertingProvider.Instance);
        }
        public ConverterFactory() {
        }
        public struct Options {
            /// <summary>
            /// Default is never assigned, so it is the default struct with DirectCopy false, which
            /// routes to ColorConvertingProvider.
            /// </summary>
            public static readonly Options Default;
            public bool DirectCopy;
            static Options() {
            }
        }
        public interface IProvider {
            bool Supports(ConverterFactory.Options options);
            bool CanConvert(ImGearColorSpace source, ImGearColorSpace target);
            bool CanConvert(ImGearColorSpace source, int[] sourceDepths, ImGearColorSpace target, int[] targetDepths);
            int[] GetTargetDepths(ImGearColorSpace source, int[] sourceDepths, ImGearColorSpace target);
            PixelConverter Create(ImGearColorSpace source, object sourcePalette, int[] sourceDepths, ImGearColorSpace target, int[] targetDepths, PixelConverter.Settings settings);
        }
        public static bool CanConvert(ImGearColorSpace source, ImGearColorSpace target) {
            return ConverterFactory.CanConvert(source, target, ConverterFactory.Options.Default);
        }
        public static bool CanConvert(ImGearColorSpace source, ImGearColorSpace target, ConverterFactory.Options options) {
            ConverterFactory.IProvider provider = FindProvider(options);
            return provider != null && provider.CanConvert(source, target);
        }
        public static bool CanConvert(ImGearColorSpace source, int[] sourceDepths, ImGearColorSpace target, int[] targetDepths) {
            return ConverterFactory.CanConvert(source, sourceDepths, target, targetDepths, ConverterFactory.Options.Default);
        }
        public static bool CanConvert(ImGearColorSpace source, int[] sourceDepths, ImGearColorSpace target, int[] targetDepths, ConverterFactory.Options options) {
            ConverterFactory.IProvider provider = ConverterFactory.FindProvider(options);
            if (provider != null) {
                return provider.CanConvert(source, sourceDepths, target, targetDepths);
            }
            return false;
        }
        public static int[] GetTargetDepths(ImGearColorSpace source, int[] sourceDepths, ImGearColorSpace target) {
            return ConverterFactory.GetTargetDepths(source, sourceDepths, target, ConverterFactory.Options.Default);
        }
        /// <summary>
        /// EnsureFound is applied to the provider before it is used. A provider that cannot produce
        /// depths returns null, so callers of this method must handle a null result.
        /// </summary>
        public static int[] GetTargetDepths(ImGearColorSpace source, int[] sourceDepths, ImGearColorSpace target, ConverterFactory.Options options) {
            ConverterFactory.IProvider provider = FindProvider(options);
            EnsureFound(provider);
            return provider.GetTargetDepths(source, sourceDepths, target);
        }
        public static int[] GetTargetDepths(ImGearRasterPage page, ImGearColorSpace target) {
            return GetTargetDepths(page.DIB.ColorSpace, page.DIB.ChannelDepths, target);
        }
        public static int[] GetTargetDepths(ImGearRasterPage page, ImGearColorSpace target, ConverterFactory.Options options) {
            return ConverterFactory.GetTargetDepths(page.DIB.ColorSpace, page.DIB.ChannelDepths, target, options);
        }
        public static PixelConverter Create(ImGearColorSpace source, object sourcePalette, int[] sourceDepths, ImGearColorSpace target, int[] targetDepths, ConverterFactory.Options options) {
            return ConverterFactory.Create(source, sourcePalette, sourceDepths, target, targetDepths, options, PixelConverter.Settings.Default);
        }
        public static PixelConverter Create(ImGearColorSpace source, object sourcePalette, int[] sourceDepths, ImGearColorSpace target, int[] targetDepths, ConverterFactory.Options options, PixelConverter.Settings settings) {
            ConverterFactory.IProvider provider = ConverterFactory.FindProvider(options);
            EnsureFound(provider);
            return provider.Create(source, sourcePalette, sourceDepths, target, targetDepths, settings);
        }
        public static PixelConverter Create(ImGearRasterPage page, ImGearColorSpace target) {
            return Create(page, target, ConverterFactory.Options.Default);
        }
        /// <summary>
        /// Target depths are derived from the page's DIB with the same options, and a null result
        /// goes through EnsureFound before any converter is built.
        /// </summary>
        public static PixelConverter Create(ImGearRasterPage page, ImGearColorSpace target, ConverterFactory.Options options) {
            int[] targetDepths = ConverterFactory.GetTargetDepths(page.DIB.ColorSpace, page.DIB.ChannelDepths, target, options);
            EnsureFound(targetDepths);
            return Create(page, target, targetDepths, options);
        }
        public static PixelConverter Create(ImGearRasterPage page, ImGearColorSpace target, PixelConverter.Settings settings) {
            int[] targetDepths = ConverterFactory.GetTargetDepths(page.DIB.ColorSpace, page.DIB.ChannelDepths, target);
            EnsureFound(targetDepths);
            return Create(page, target, targetDepths, ConverterFactory.Options.Default, settings);
        }
        public static PixelConverter Create(ImGearRasterPage page, ImGearColorSpace target, int[] targetDepths) {
            return Create(page, target, targetDepths, ConverterFactory.Options.Default);
        }
        public static PixelConverter Create(ImGearRasterPage page, ImGearColorSpace target, int[] targetDepths, ConverterFactory.Options options) {
            return ConverterFactory.Create(page, target, targetDepths, options, PixelConverter.Settings.Default);
        }
        /// <summary>
        /// settings is a struct copy, so the changes below affect only the converter built here.
        /// When HQ.C asks for a profile, the working depth becomes HQ.A and the color transform is
        /// marked custom. When YM.C asks for a normalizer, the normalizer is marked custom, the
        /// working depth becomes YM.B.B, and extra channels move to that depth. When both apply,
        /// LDB.C is given whether their depths agree. DirectCopy options skip both.
        /// </summary>
        public static PixelConverter Create(ImGearRasterPage page, ImGearColorSpace target, int[] targetDepths, ConverterFactory.Options options, PixelConverter.Settings settings) {
            bool useProfile = !options.DirectCopy && !settings.CustomColorTransform && HQ.C(page, target);
            bool useNormalizer = !options.DirectCopy && !settings.CustomNormalizer && YM.C(page, target);
            if (useProfile) {
                settings.WorkingDepth = HQ.A;
                settings.CustomColorTransform = true;
            }
            if (useNormalizer) {
                LDB.C(!useProfile || HQ.A == YM.B.B);
                settings.CustomNormalizer = true;
                settings.WorkingDepth = YM.B.B;
                settings.ExtraAtWorkingDepth = true;
            }
            PixelConverter converter = ConverterFactory.Create(page.DIB.ColorSpace, GetPalette(page), page.DIB.ChannelDepths, target, targetDepths, options, settings);
            if (useProfile) {
                // The profile transform is built from the converter's chosen format and assigned
                // after construction. If HQ.D fails with CANT_READ_PROFILE, the converter is
                // rebuilt without the custom transform, still at the changed working depth. Any
                // other ImGearException is rethrown.
                try {
                    converter.ColorTransform = HQ.D(converter.Format, page.ColorProfile, target);
                } catch (ImGearException ex) {
                    if (ex.ErrorCode != ImGearErrorCodes.CANT_READ_PROFILE) {
                        throw;
                    }
                    settings.CustomColorTransform = false;
                    converter = ConverterFactory.Create(page.DIB.ColorSpace, GetPalette(page), page.DIB.ChannelDepths, target, targetDepths, options, settings);
                }
            }
            if (useNormalizer) {
                if (page.DIB.ColorSpace.Color != ImGearColorSpaceIDs.I || (!page.DIB.ColorSpace.ContainsExtra || target.Color != ImGearColorSpaceIDs.I)) {
                    converter.Normalizer = YM.D(converter.Format, page);
                }
            }
            return converter;
        }
        /// <summary>
        /// Returns the first provider whose Supports accepts the options, or null if none does.
        /// </summary>
        private static ConverterFactory.IProvider FindProvider(ConverterFactory.Options options) {
            foreach (ConverterFactory.IProvider provider in ConverterFactory.Providers) {
                if (provider.Supports(options)) {
                    return provider;
                }
            }
            return null;
        }
        public static void Validate(ImGearColorSpace source, object sourcePalette, int[] sourceDepths, ImGearColorSpace target, int[] targetDepths, ConverterFactory.Options options) {
            ConverterFactory.Validate(ConverterFactory.FindProvider(options), source, sourcePalette, sourceDepths, target, targetDepths);
        }
        public static void Validate(ConverterFactory.IProvider provider, ImGearColorSpace source, object sourcePalette, int[] sourceDepths, ImGearColorSpace target, int[] targetDepths) {
            LDB.A(provider);
            LDB.A(sourceDepths);
            LDB.A(targetDepths);
            LDB.C(provider.CanConvert(source, sourceDepths, target, targetDepths), UFB.B(1225));
            if (ImGearColorSpaceIDs.I == source.Color) {
                LDB.A(sourcePalette, UFB.B(1330));
            }
        }
        /// <summary>
        /// Only I-colored DIBs expose their palette here; every other color yields null.
        /// </summary>
        public static object GetPalette(ImGearDIB dib) {
            if (ImGearColorSpaceIDs.I != dib.ColorSpace.Color) {
                return null;
            }
            return dib.Palette;
        }
        public static object GetPalette(ImGearRasterPage page) {
            return GetPalette(page.DIB);
        }
        /// <summary>
        /// Anything other than an ImGearRGBQuad[] comes back as null; an array comes back as the
        /// new array that Clone returns.
        /// </summary>
        public static object ClonePalette(object palette) {
            if (palette != null && palette is ImGearRGBQuad[]) {
                return (palette as ImGearRGBQuad[]).Clone();
            }
            return null;
        }
        /// <summary>
        /// A palette given for a non-I DIB is dropped without notice.
        /// </summary>
        public static void SetPalette(ImGearDIB dib, object palette) {
            if (ImGearColorSpaceIDs.I == dib.ColorSpace.Color) {
                dib.Palette = (ImGearRGBQuad[])palette;
            }
        }
        public static void SetPalette(ImGearRasterPage page, object palette) {
            ConverterFactory.SetPalette(page.DIB, palette);
        }
        /// <summary>
        /// Clears the palette of a non-I page before HQ.E runs on it.
        /// </summary>
        public static void FinishPage(ImGearRasterPage page) {
            if (ImGearColorSpaceIDs.I != page.DIB.ColorSpace.Color) {
                page.DIB.Palette = null;
            }
            HQ.E(page);
        }
        /// <summary>
        /// Shared by the provider lookup and the depth lookup, both of which signal failure with
        /// null.
        /// </summary>
        private static void EnsureFound(object value) {
            LDB.A(value, UFB.B(1411));
        }
    }
}
