using ImageGear.Core;

namespace ImageGear.Formats.XMP.EXIFAux
{
    /// <summary>
    /// Provides a member that manages the EXIFAux XMP metadata that's contained in a metadata tree.
    /// </summary>
    public class ImGearEXIFAuxXMPMetadata : ImGearXMPFormatMetadata
    {
        internal ImGearEXIFAuxXMPMetadata( ImGearMetadataTree parent ) : base( parent ) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="ImGearEXIFAuxXMPMetadata"/> class.
        /// </summary>
        public ImGearEXIFAuxXMPMetadata() { }

        const string name = "aux";
        const string nsPrefix = "http://ns.adobe.com/exif/1.0/aux/";
        internal override string FormatMetadataName { get { return name; } }
        internal override string RegisteredNamespacePrefix { get { return nsPrefix; } }
        
        /// <summary>
        /// Returns the wrapper for the "aux" child of the given node, or null when that child is
        /// absent. The wrapper is cached in the node's Tag.
        /// </summary>
        internal static ImGearEXIFAuxXMPMetadata GetMetadata( ImGearMetadataTree treeNode )
        {
            ImGearMetadataTree node = treeNode.Children[ name ];

            if( node != null )
            {
                // A Tag holding some other type is replaced with a fresh wrapper.
                if( node.Tag == null || !( node.Tag is ImGearEXIFAuxXMPMetadata ) )
                    node.Tag = new ImGearEXIFAuxXMPMetadata( node );

                return node.Tag as ImGearEXIFAuxXMPMetadata;
            }

            return null;
        }

        /// <summary>
        /// Replaces the "aux" child with the node of the given format; null only removes it. A
        /// format whose node has another name is refused.
        /// </summary>
        internal static void SetMetadata( ImGearMetadataTree treeNode, ImGearEXIFAuxXMPMetadata format )
        {
            if( format != null && format.Node.Name != name )
                ImGearException.ThrowError( ImGearErrorCodes.UnsupportedType, "the input format has invalid name" );

            // Removal comes first so that at most one "aux" child remains.
            treeNode.Children.Remove( name );

            if( format != null )
            {
                int pos = treeNode.Children.Add( format.Node );
            }
        }
        
        /// <summary>
        /// Gets or sets the structure representing the Lens property.
        /// </summary>
        /// <value>The Lens.</value>
        public ImGearXMPString Lens
        {
            get { return GetValue<ImGearXMPString>( "Lens" ); }
            set { SetValue<ImGearXMPString>( "Lens", value ); }
        }

        /// <summary>
        /// Gets or sets the structure representing the SerialNumber property.
        /// </summary>
        /// <value>The SerialNumber.</value>
        public ImGearXMPString SerialNumber
        {
            get { return GetValue<ImGearXMPString>( "SerialNumber" ); }
            set { SetValue<ImGearXMPString>( "SerialNumber", value ); }
        }
    }
}
