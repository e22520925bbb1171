using System;

using ImageGear.Core;
using A;


namespace ImageGear.Formats {
    /// <summary>
    /// Entry point of the simplified metadata support of this assembly.
    /// It enables the licensed metadata feature and registers the metadata filters
    /// of this assembly with <see cref="ImGearFileFormats"/>.
    /// </summary>
    public class ImGearSimplifiedMetadata {
        /// <summary>
        /// A private constructor: the class exposes only the static Initialize entry point.
        /// </summary>
        private ImGearSimplifiedMetadata() {
        }

        /// <summary>
        /// Enables the metadata license feature and registers the metadata filters of this assembly.
        /// </summary>
       public static void Initialize() {
            // The license feature is set before any filter is registered, so the metadata filters
            // are registered with the feature already enabled.
            ImGearLicense.SetFeature(ImGearLicenseFeature.CommonMetaData, StringTable.Get(1));

            // Register the metadata handlers.
            ImGearFileFormats.Filters.RegisterMetadataFilter(new ImGearXMPImageMetadata());
            // Filters are registered in this order: XMP, XPS, TIFF, PDF. Each call registers a new
            // instance.
            ImGearFileFormats.Filters.RegisterMetadataFilter(new ImGearXPSImageMetadata());
            ImGearFileFormats.Filters.RegisterMetadataFilter(new ImGearTIFFImageMetadata());
            ImGearFileFormats.Filters.RegisterMetadataFilter(new ImGearPDFImageMetadata());
        }
    }
}

namespace A {

    /// <exclude/> 
    [AttributeUsage(AttributeTargets.Assembly | AttributeTargets.Module)]
    public class AssemblyInfoAttribute : System.Attribute {
        public AssemblyInfoAttribute(string str) { }
    }
}
