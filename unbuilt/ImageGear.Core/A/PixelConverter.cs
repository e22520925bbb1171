/*
 * Base for converters that expose a working format and target palette and take replacement stages
 * through write-only properties. Stage cleanup goes through ReleaseStages.
 */
namespace A {
    using System;
    using ImageGear.Core;
    internal abstract class PixelConverter : LR, IDisposable {
        /// <summary>
        /// Default is never assigned, so every field is zero or false: no working depth override
        /// and no custom stages.
        /// </summary>
        public struct Settings {
            public static readonly Settings Default;
            public ImGearPixel Pixel;
            public int WorkingDepth;
            public bool ExtraAtWorkingDepth;
            public bool CustomNormalizer;
            public bool CustomColorTransform;
            public bool SkipExtraChannels;
            static Settings() {
            }
        }
        public struct WorkingFormat {
            public HDB.GDB StorageType;
            public int Depth;
        }
        public abstract WorkingFormat Format {
            get;
        }
        public abstract object TargetPalette {
            get;
        }
        public abstract TL Normalizer {
            set;
        }
        public abstract IN ColorTransform {
            set;
        }
        public abstract ExtraChannelCopier ExtraCopier {
            set;
        }
        protected abstract void ReleaseStages();
        protected PixelConverter() {
        }
        /// <summary>
        /// ReleaseStages runs from Dispose or, when Dispose was never called, from this finalizer.
        /// Dispose suppresses finalization so the two paths do not both run.
        /// </summary>
        ~PixelConverter() {
            ReleaseStages();
        }
        public void Dispose() {
            ReleaseStages();
            GC.SuppressFinalize(this);
        }
    }
}
