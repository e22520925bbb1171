using ImageGear.Core;
using ImageGear.Formats.EXIF;
using ImageGear.Formats.TIF;

namespace ImageGear.Formats.XMP.EXIF
{
    /// <summary>
    /// Provides a member that manages the EXIF XMP metadata that's contained in a metadata tree.
    /// </summary>
    public class ImGearEXIFXMPMetadata : ImGearXMPFormatMetadata
    {
        /// <summary>
        /// Used when wrapping a node that already sits in a metadata tree, so the wrapper reads and
        /// writes that node rather than a detached one.
        /// </summary>
        internal ImGearEXIFXMPMetadata( ImGearMetadataTree parent ) : base( parent ) {}
        /// <summary>
        /// Initializes a new instance of the <see cref="ImGearEXIFXMPMetadata"/> class.
        /// </summary>
        public ImGearEXIFXMPMetadata() { }

        /// <summary>
        /// Key of this format's child node in the metadata tree; GetMetadata and SetMetadata look
        /// the node up by this name, and SetMetadata rejects any format whose node carries another
        /// name.
        /// </summary>
        const string name = "exif";
        /// <summary>
        /// Namespace used as the structure prefix when the node has no prefix of its own.
        /// </summary>
        const string nsPrefix = "http://ns.adobe.com/exif/1.0/";
        internal override string FormatMetadataName { get { return name; } }
        internal override string RegisteredNamespacePrefix { get { return nsPrefix; } }

        /// <summary>
        /// Returns the wrapper for the "exif" child of the given node, or null when that child is
        /// absent. The wrapper is cached in the node's Tag, so repeated calls return the same
        /// instance.
        /// </summary>
        internal static ImGearEXIFXMPMetadata GetMetadata( ImGearMetadataTree treeNode )
        {
            ImGearMetadataTree node = treeNode.Children[ name ];

            if( node != null )
            {
                // A Tag holding some other type is replaced, so a foreign object left in the Tag
                // never reaches the caller as an invalid cast.
                if( node.Tag == null || !( node.Tag is ImGearEXIFXMPMetadata ) )
                    node.Tag = new ImGearEXIFXMPMetadata( node );

                return node.Tag as ImGearEXIFXMPMetadata;
            }

            return null;
        }

        /// <summary>
        /// Replaces the "exif" child of the given node with the node of the given format. Passing
        /// null only removes the existing child.
        /// </summary>
        internal static void SetMetadata( ImGearMetadataTree treeNode, ImGearEXIFXMPMetadata format )
        {
            // A node under any other name could not be found again by GetMetadata, so it is
            // refused before the tree is changed.
            if( format != null && format.Node.Name != name )
                ImGearException.ThrowError( ImGearErrorCodes.UnsupportedType, "the input format has invalid name" );

            // Removal comes first so the tree never holds two "exif" children after the add.
            treeNode.Children.Remove( name );

            if( format != null )
                treeNode.Children.Add( format.Node );
        }
        
        /// <summary>
        /// Reads the named flash structure. Returns null when the structure has no stored
        /// properties.
        /// </summary>
        internal ImGearXMPFlash GetFlash( string name )
        {
            // Both lookups use the format name, so nsPrefix and curPrefix start out equal. Only
            // curPrefix falls back to the namespace when the lookup returns null.
            string nsPrefix = GetNodePrefix( ImGearEXIFXMPMetadata.name );
            const string internalPrefix = ImGearEXIFXMPMetadata.name;
            string curPrefix = GetNodePrefix( internalPrefix );

            // Without a prefix recorded on the node, the namespace constant is used so that fields
            // still resolve.
            if( curPrefix == null )
                curPrefix = ImGearEXIFXMPMetadata.nsPrefix;

            XMPNameValue[] flashNodeProperties = GetStructureProperties( nsPrefix, name, curPrefix );

            if( flashNodeProperties != null )
                return new ImGearXMPFlash( flashNodeProperties );
            
            return null;
        }

        /// <summary>
        /// A null value, or a value whose ToDNVArray yields null, passes null properties to
        /// DefineStructureProperty.
        /// </summary>
        internal void SetFlash( string name, ImGearXMPFlash value )
        {
            XMPNameValue[] flashProperties = value == null ? null : value.ToDNVArray();

            string nsPrefix = GetNodePrefix( ImGearEXIFXMPMetadata.name );
            const string internalPrefix = ImGearEXIFXMPMetadata.name;
            string curPrefix = GetNodePrefix( internalPrefix );

            if( curPrefix == null )
                curPrefix = ImGearEXIFXMPMetadata.nsPrefix;

            DefineStructureProperty( nsPrefix, name, curPrefix, ImGearEXIFXMPMetadata.name, flashProperties );
        }

        /// <summary>
        /// Same lookup pattern as GetFlash, here for the CFA pattern structure. Returns null when
        /// the structure has no stored properties.
        /// </summary>
        internal ImGearXMPCFAPattern GetCFAPattern( string name )
        {
            string nsPrefix = GetNodePrefix( ImGearEXIFXMPMetadata.name );
            const string internalPrefix = ImGearEXIFXMPMetadata.name;
            string curPrefix = GetNodePrefix( internalPrefix );

            if( curPrefix == null )
                curPrefix = ImGearEXIFXMPMetadata.nsPrefix;

            XMPNameValue[] cfaPatternProperties = GetStructureProperties( nsPrefix, name, curPrefix );

            if( cfaPatternProperties != null )
                return new ImGearXMPCFAPattern( cfaPatternProperties );
            
            return null;
        }

        /// <summary>
        /// Same write pattern as SetFlash; a null value passes null properties on.
        /// </summary>
        internal void SetCFAPattern( string name, ImGearXMPCFAPattern value )
        {
            XMPNameValue[] cfaPatternProperties = value == null ? null : value.ToDNVArray();

            string nsPrefix = GetNodePrefix( ImGearEXIFXMPMetadata.name );
            const string internalPrefix = ImGearEXIFXMPMetadata.name;
            string curPrefix = GetNodePrefix( internalPrefix );

            if( curPrefix == null )
                curPrefix = ImGearEXIFXMPMetadata.nsPrefix;

            DefineStructureProperty( nsPrefix, name, curPrefix, ImGearEXIFXMPMetadata.name, cfaPatternProperties );
        }

        /// <summary>
        /// Same lookup pattern as GetFlash, for device settings. Returns null when the structure
        /// has no stored properties.
        /// </summary>
        internal ImGearXMPDeviceSettings GetDeviceSettings( string name )
        {
            string nsPrefix = GetNodePrefix( ImGearEXIFXMPMetadata.name );
            const string internalPrefix = ImGearEXIFXMPMetadata.name;
            string curPrefix = GetNodePrefix( internalPrefix );

            if( curPrefix == null )
                curPrefix = ImGearEXIFXMPMetadata.nsPrefix;

            XMPNameValue[] deviceSettingsProperties = GetStructureProperties( nsPrefix, name, curPrefix );

            if( deviceSettingsProperties != null )
                return new ImGearXMPDeviceSettings( deviceSettingsProperties );
            
            return null;
        }

        /// <summary>
        /// Same write pattern as SetFlash; a null value passes null properties on.
        /// </summary>
        internal void SetDeviceSettings( string name, ImGearXMPDeviceSettings value )
        {
            XMPNameValue[] deviceSettingsProperties = value == null ? null : value.ToDNVArray();

            string nsPrefix = GetNodePrefix( ImGearEXIFXMPMetadata.name );
            const string internalPrefix = ImGearEXIFXMPMetadata.name;
            string curPrefix = GetNodePrefix( internalPrefix );

            if( curPrefix == null )
                curPrefix = ImGearEXIFXMPMetadata.nsPrefix;

            DefineStructureProperty( nsPrefix, name, curPrefix, ImGearEXIFXMPMetadata.name, deviceSettingsProperties );
        }

        /// <summary>
        /// Shared by the OECF and SpatialFrequencyResponse properties; only the property name tells
        /// them apart.
        /// </summary>
        internal ImGearXMPOECFSFR GetOECFSFR( string name )
        {
            string nsPrefix = GetNodePrefix( ImGearEXIFXMPMetadata.name );
            const string internalPrefix = ImGearEXIFXMPMetadata.name;
            string curPrefix = GetNodePrefix( internalPrefix );

            if( curPrefix == null )
                curPrefix = ImGearEXIFXMPMetadata.nsPrefix;

            XMPNameValue[] oecfsfrProperties = GetStructureProperties( nsPrefix, name, curPrefix );

            if( oecfsfrProperties != null )
                return new ImGearXMPOECFSFR( oecfsfrProperties );
            
            return null;
        }

        /// <summary>
        /// Shared writer for both OECF-style properties; a null value passes null properties on.
        /// </summary>
        internal void SetOECFSFR( string name, ImGearXMPOECFSFR value )
        {
            XMPNameValue[] oecfsfrProperties = value == null ? null : value.ToDNVArray();

            string nsPrefix = GetNodePrefix( ImGearEXIFXMPMetadata.name );
            const string internalPrefix = ImGearEXIFXMPMetadata.name;
            string curPrefix = GetNodePrefix( internalPrefix );

            if( curPrefix == null )
                curPrefix = ImGearEXIFXMPMetadata.nsPrefix;

            DefineStructureProperty( nsPrefix, name, curPrefix, ImGearEXIFXMPMetadata.name, oecfsfrProperties );
        }

        /// <summary>
        /// Gets or sets the structure representing the ExifVersion property.
        /// </summary>
        /// <value>The ExifVersion.</value>
        public ImGearXMPString ExifVersion
        {
            get { return GetValue<ImGearXMPString>( "ExifVersion" ); }
            set { SetValue<ImGearXMPString>( "ExifVersion", value ); }
        }

        /// <summary>
        /// Gets or sets the structure representing the FlashpixVersion property.
        /// </summary>
        /// <value>The FlashpixVersion.</value>
        public ImGearXMPString FlashpixVersion
        {
            get { return GetValue<ImGearXMPString>( "FlashpixVersion" ); }
            set { SetValue<ImGearXMPString>( "FlashpixVersion", value ); }
        }

        /// <summary>
        /// Gets or sets the value of the ColorSpace property.
        /// </summary>
        /// <value>The ColorSpace.</value>
        public ImGearXMPEnum<ImageGear.Formats.EXIF.ImGearEXIFColorSpace> ColorSpace
        {
            get { return GetEnumValue<ImageGear.Formats.EXIF.ImGearEXIFColorSpace>( "ColorSpace" ); }
            set { SetEnumValue<ImageGear.Formats.EXIF.ImGearEXIFColorSpace>( "ColorSpace", value ); }
        }

        /// <summary>
        /// Gets or sets the list of structures representing the ComponentsConfiguration property.
        /// </summary>
        /// <value>The ComponentsConfiguration.</value>
        public ImGearXMPSeq<ImGearXMPInteger> ComponentsConfiguration
        {
            get { return GetSeqValue<ImGearXMPInteger>( "ComponentsConfiguration" ); }
            set { SetSeqValue<ImGearXMPInteger>( "ComponentsConfiguration", value ); }
        }

        /// <summary>
        /// Gets or sets the structure representing the CompressedBitsPerPixel property.
        /// </summary>
        /// <value>The CompressedBitsPerPixel.</value>
        public ImGearXMPRational CompressedBitsPerPixel
        {
            get { return GetRationalValue( "CompressedBitsPerPixel" ); }
            set { SetRationalValue( "CompressedBitsPerPixel", value ); }
        }

        /// <summary>
        /// Gets or sets the structure representing the PixelXDimension property.
        /// </summary>
        /// <value>The PixelXDimension.</value>
        public ImGearXMPInteger PixelXDimension
        {
            get { return GetIntegerValue( "PixelXDimension" ); }
            set { SetIntegerValue( "PixelXDimension", value ); }
        }

        /// <summary>
        /// Gets or sets the structure representing the PixelYDimension property.
        /// </summary>
        /// <value>The PixelYDimension.</value>
        public ImGearXMPInteger PixelYDimension
        {
            get { return GetIntegerValue( "PixelYDimension" ); }
            set { SetIntegerValue( "PixelYDimension", value ); }
        }

        /// <summary>
        /// Gets or sets the structure representing the UserComment property.
        /// </summary>
        /// <value>The UserComment.</value>
        public ImGearXMPLangAlt UserComment
        {
            get { return GetLangAltValue( "UserComment" ); }
            set { SetLangAltValue( "UserComment", value ); }
        }

        /// <summary>
        /// Gets or sets the structure representing the RelatedSoundFile property.
        /// </summary>
        /// <value>The RelatedSoundFile.</value>
        public ImGearXMPString RelatedSoundFile
        {
            get { return GetValue<ImGearXMPString>( "RelatedSoundFile" ); }
            set { SetValue<ImGearXMPString>( "RelatedSoundFile", value ); }
        }

        /// <summary>
        /// Gets or sets the structure representing the DateTimeOriginal property.
        /// </summary>
        /// <value>The DateTimeOriginal.</value>
        public ImGearXMPDate DateTimeOriginal
        {
            get { return GetDateValue( "DateTimeOriginal" ); }
            set { SetDateValue( "DateTimeOriginal", value ); }
        }

        /// <summary>
        /// Gets or sets the structure representing the DateTimeDigitized property.
        /// </summary>
        /// <value>The DateTimeDigitized.</value>
        public ImGearXMPDate DateTimeDigitized
        {
            get { return GetDateValue( "DateTimeDigitized" ); }
            set { SetDateValue( "DateTimeDigitized", value ); }
        }

        /// <summary>
        /// Gets or sets the structure representing the ExposureTime property.
        /// </summary>
        /// <value>The ExposureTime.</value>
        public ImGearXMPRational ExposureTime
        {
            get { return GetRationalValue( "ExposureTime" ); }
            set { SetRationalValue( "ExposureTime", value ); }
        }

        /// <summary>
        /// Gets or sets the structure representing the FNumber property.
        /// </summary>
        /// <value>The FNumber.</value>
        public ImGearXMPRational FNumber
        {
            get { return GetRationalValue( "FNumber" ); }
            set { SetRationalValue( "FNumber", value ); }
        }

        /// <summary>
        /// Gets or sets the value of the ExposureProgram property.
        /// </summary>
        /// <value>The ExposureProgram.</value>
        public ImGearXMPEnum<ImageGear.Formats.EXIF.ImGearEXIFExposureProgram> ExposureProgram
        {
            get { return GetEnumValue<ImageGear.Formats.EXIF.ImGearEXIFExposureProgram>( "ExposureProgram" ); }
            set { SetEnumValue<ImageGear.Formats.EXIF.ImGearEXIFExposureProgram>( "ExposureProgram", value ); }
        }

        /// <summary>
        /// Gets or sets the structure representing the SpectralSensitivity property.
        /// </summary>
        /// <value>The SpectralSensitivity.</value>
        public ImGearXMPString SpectralSensitivity
        {
            get { return GetValue<ImGearXMPString>( "SpectralSensitivity" ); }
            set { SetValue<ImGearXMPString>( "SpectralSensitivity", value ); }
        }

        /// <summary>
        /// Gets or sets the list of structures representing the ISOSpeedRatings property.
        /// </summary>
        /// <value>The ISOSpeedRatings.</value>
        public ImGearXMPSeq<ImGearXMPInteger> ISOSpeedRatings
        {
            get { return GetSeqValue<ImGearXMPInteger>( "ISOSpeedRatings" ); }
            set { SetSeqValue<ImGearXMPInteger>( "ISOSpeedRatings", value ); }
        }

        /// <summary>
        /// Gets or sets the structure representing the OECF property.
        /// </summary>
        /// <value>The OECF.</value>
        public ImGearXMPOECFSFR OECF
        {
            // Goes through the OECF/SFR structure helper because this value is stored as a
            // structure rather than a simple value.
            get { return GetOECFSFR( "OECF" ); }
            set { SetOECFSFR( "OECF", value ); }
        }

        /// <summary>
        /// Gets or sets the structure representing the ShutterSpeedValue property.
        /// </summary>
        /// <value>The ShutterSpeedValue.</value>
        public ImGearXMPRational ShutterSpeedValue
        {
            get { return GetRationalValue( "ShutterSpeedValue" ); }
            set { SetRationalValue( "ShutterSpeedValue", value ); }
        }

        /// <summary>
        /// Gets or sets the structure representing the ApertureValue property.
        /// </summary>
        /// <value>The ApertureValue.</value>
        public ImGearXMPRational ApertureValue
        {
            get { return GetRationalValue( "ApertureValue" ); }
            set { SetRationalValue( "ApertureValue", value ); }
        }

        /// <summary>
        /// Gets or sets the structure representing the BrightnessValue property.
        /// </summary>
        /// <value>The BrightnessValue.</value>
        public ImGearXMPRational BrightnessValue
        {
            get { return GetRationalValue( "BrightnessValue" ); }
            set { SetRationalValue( "BrightnessValue", value ); }
        }

        /// <summary>
        /// Gets or sets the structure representing the ExposureBiasValue property.
        /// </summary>
        /// <value>The ExposureBiasValue.</value>
        public ImGearXMPRational ExposureBiasValue
        {
            get { return GetRationalValue( "ExposureBiasValue" ); }
            set { SetRationalValue( "ExposureBiasValue", value ); }
        }

        /// <summary>
        /// Gets or sets the structure representing the MaxApertureValue property.
        /// </summary>
        /// <value>The MaxApertureValue.</value>
        public ImGearXMPRational MaxApertureValue
        {
            get { return GetRationalValue( "MaxApertureValue" ); }
            set { SetRationalValue( "MaxApertureValue", value ); }
        }

        /// <summary>
        /// Gets or sets the structure representing the SubjectDistance property.
        /// </summary>
        /// <value>The SubjectDistance.</value>
        public ImGearXMPRational SubjectDistance
        {
            get { return GetRationalValue( "SubjectDistance" ); }
            set { SetRationalValue( "SubjectDistance", value ); }
        }

        /// <summary>
        /// Gets or sets the value of the MeteringMode property.
        /// </summary>
        /// <value>The MeteringMode.</value>
        public ImGearXMPEnum<ImageGear.Formats.EXIF.ImGearEXIFMeteringMode> MeteringMode
        {
            get { return GetEnumValue<ImageGear.Formats.EXIF.ImGearEXIFMeteringMode>( "MeteringMode" ); }
            set { SetEnumValue<ImageGear.Formats.EXIF.ImGearEXIFMeteringMode>( "MeteringMode", value ); }
        }

        /// <summary>
        /// Gets or sets the value of the LightSource property.
        /// </summary>
        /// <value>The LightSource.</value>
        public ImGearXMPEnum<ImageGear.Formats.EXIF.ImGearEXIFLightSource> LightSource
        {
            get { return GetEnumValue<ImageGear.Formats.EXIF.ImGearEXIFLightSource>( "LightSource" ); }
            set { SetEnumValue<ImageGear.Formats.EXIF.ImGearEXIFLightSource>( "LightSource", value ); }
        }

        /// <summary>
        /// Gets or sets the structure representing the Flash property.
        /// </summary>
        /// <value>The Flash.</value>
        public ImGearXMPFlash Flash
        {
            // Flash is read and written as a structure through GetFlash and SetFlash, not as a
            // simple value.
            get { return GetFlash( "Flash" ); }
            set { SetFlash( "Flash", value ); }
        }

        /// <summary>
        /// Gets or sets the structure representing the FocalLength property.
        /// </summary>
        /// <value>The FocalLength.</value>
        public ImGearXMPRational FocalLength
        {
            get { return GetRationalValue( "FocalLength" ); }
            set { SetRationalValue( "FocalLength", value ); }
        }

        /// <summary>
        /// Gets or sets the list of structures representing the SubjectArea property.
        /// </summary>
        /// <value>The SubjectArea.</value>
        public ImGearXMPSeq<ImGearXMPInteger> SubjectArea
        {
            get { return GetSeqValue<ImGearXMPInteger>( "SubjectArea" ); }
            set { SetSeqValue<ImGearXMPInteger>( "SubjectArea", value ); }
        }

        /// <summary>
        /// Gets or sets the structure representing the FlashEnergy property.
        /// </summary>
        /// <value>The FlashEnergy.</value>
        public ImGearXMPRational FlashEnergy
        {
            get { return GetRationalValue( "FlashEnergy" ); }
            set { SetRationalValue( "FlashEnergy", value ); }
        }

        /// <summary>
        /// Gets or sets the structure representing the SpatialFrequencyResponse property.
        /// </summary>
        /// <value>The SpatialFrequencyResponse.</value>
        public ImGearXMPOECFSFR SpatialFrequencyResponse
        {
            // Uses the same structure type and helpers as OECF.
            get { return GetOECFSFR( "SpatialFrequencyResponse" ); }
            set { SetOECFSFR( "SpatialFrequencyResponse", value ); }
        }

        /// <summary>
        /// Gets or sets the structure representing the FocalPlaneXResolution property.
        /// </summary>
        /// <value>The FocalPlaneXResolution.</value>
        public ImGearXMPRational FocalPlaneXResolution
        {
            get { return GetRationalValue( "FocalPlaneXResolution" ); }
            set { SetRationalValue( "FocalPlaneXResolution", value ); }
        }

        /// <summary>
        /// Gets or sets the structure representing the FocalPlaneYResolution property.
        /// </summary>
        /// <value>The FocalPlaneYResolution.</value>
        public ImGearXMPRational FocalPlaneYResolution
        {
            get { return GetRationalValue( "FocalPlaneYResolution" ); }
            set { SetRationalValue( "FocalPlaneYResolution", value ); }
        }

        /// <summary>
        /// Gets or sets the value of the FocalPlaneResolutionUnit property.
        /// </summary>
        /// <value>The FocalPlaneResolutionUnit.</value>
        public ImGearXMPEnum<ImageGear.Formats.TIF.ImGearTIFFResolutionUnit> FocalPlaneResolutionUnit
        {
            // The enum for this property comes from the TIF namespace, not the EXIF one.
            get { return GetEnumValue<ImageGear.Formats.TIF.ImGearTIFFResolutionUnit>( "FocalPlaneResolutionUnit" ); }
            set { SetEnumValue<ImageGear.Formats.TIF.ImGearTIFFResolutionUnit>( "FocalPlaneResolutionUnit", value ); }
        }

        /// <summary>
        /// Gets or sets the list of structures representing the SubjectLocation property.
        /// </summary>
        /// <value>The SubjectLocation.</value>
        public ImGearXMPSeq<ImGearXMPInteger> SubjectLocation
        {
            get { return GetSeqValue<ImGearXMPInteger>( "SubjectLocation" ); }
            set { SetSeqValue<ImGearXMPInteger>( "SubjectLocation", value ); }
        }

        /// <summary>
        /// Gets or sets the structure representing the ExposureIndex property.
        /// </summary>
        /// <value>The ExposureIndex.</value>
        public ImGearXMPRational ExposureIndex
        {
            get { return GetRationalValue( "ExposureIndex" ); }
            set { SetRationalValue( "ExposureIndex", value ); }
        }

        /// <summary>
        /// Gets or sets the value of the SensingMethod property.
        /// </summary>
        /// <value>The SensingMethod.</value>
        public ImGearXMPEnum<ImageGear.Formats.EXIF.ImGearEXIFSensingMethod> SensingMethod
        {
            get { return GetEnumValue<ImageGear.Formats.EXIF.ImGearEXIFSensingMethod>( "SensingMethod" ); }
            set { SetEnumValue<ImageGear.Formats.EXIF.ImGearEXIFSensingMethod>( "SensingMethod", value ); }
        }

        /// <summary>
        /// Gets or sets the value of the FileSource property.
        /// </summary>
        /// <value>The FileSource.</value>
        public ImGearXMPEnum<ImageGear.Formats.EXIF.ImGearEXIFFileSource> FileSource
        {
            get { return GetEnumValue<ImageGear.Formats.EXIF.ImGearEXIFFileSource>( "FileSource" ); }
            set { SetEnumValue<ImageGear.Formats.EXIF.ImGearEXIFFileSource>( "FileSource", value ); }
        }

        /// <summary>
        /// Gets or sets the value of the SceneType property.
        /// </summary>
        /// <value>The SceneType.</value>
        public ImGearXMPEnum<ImageGear.Formats.EXIF.ImGearEXIFSceneType> SceneType
        {
            get { return GetEnumValue<ImageGear.Formats.EXIF.ImGearEXIFSceneType>( "SceneType" ); }
            set { SetEnumValue<ImageGear.Formats.EXIF.ImGearEXIFSceneType>( "SceneType", value ); }
        }

        /// <summary>
        /// Gets or sets the structure representing the CFAPattern property.
        /// </summary>
        /// <value>The CFAPattern.</value>
        public ImGearXMPCFAPattern CFAPattern
        {
            get { return GetCFAPattern( "CFAPattern" ); }
            set { SetCFAPattern( "CFAPattern", value ); }
        }

        /// <summary>
        /// Gets or sets the value of the CustomRendered property.
        /// </summary>
        /// <value>The CustomRendered.</value>
        public ImGearXMPEnum<ImageGear.Formats.EXIF.ImGearEXIFCustomRendered> CustomRendered
        {
            get { return GetEnumValue<ImageGear.Formats.EXIF.ImGearEXIFCustomRendered>( "CustomRendered" ); }
            set { SetEnumValue<ImageGear.Formats.EXIF.ImGearEXIFCustomRendered>( "CustomRendered", value ); }
        }

        /// <summary>
        /// Gets or sets the value of the ExposureMode property.
        /// </summary>
        /// <value>The ExposureMode.</value>
        public ImGearXMPEnum<ImageGear.Formats.EXIF.ImGearEXIFExposureMode> ExposureMode
        {
            get { return GetEnumValue<ImageGear.Formats.EXIF.ImGearEXIFExposureMode>( "ExposureMode" ); }
            set { SetEnumValue<ImageGear.Formats.EXIF.ImGearEXIFExposureMode>( "ExposureMode", value ); }
        }

        /// <summary>
        /// Gets or sets the value of the WhiteBalance property.
        /// </summary>
        /// <value>The WhiteBalance.</value>
        public ImGearXMPEnum<ImageGear.Formats.EXIF.ImGearEXIFWhiteBalanceMode> WhiteBalance
        {
            get { return GetEnumValue<ImageGear.Formats.EXIF.ImGearEXIFWhiteBalanceMode>( "WhiteBalance" ); }
            set { SetEnumValue<ImageGear.Formats.EXIF.ImGearEXIFWhiteBalanceMode>( "WhiteBalance", value ); }
        }

        /// <summary>
        /// Gets or sets the structure representing the DigitalZoomRatio property.
        /// </summary>
        /// <value>The DigitalZoomRatio.</value>
        public ImGearXMPRational DigitalZoomRatio
        {
            get { return GetRationalValue( "DigitalZoomRatio" ); }
            set { SetRationalValue( "DigitalZoomRatio", value ); }
        }

        /// <summary>
        /// Gets or sets the structure representing the FocalLengthIn35mmFilm property.
        /// </summary>
        /// <value>The FocalLengthIn35mmFilm.</value>
        public ImGearXMPInteger FocalLengthIn35mmFilm
        {
            get { return GetIntegerValue( "FocalLengthIn35mmFilm" ); }
            set { SetIntegerValue( "FocalLengthIn35mmFilm", value ); }
        }

        /// <summary>
        /// Gets or sets the value of the SceneCaptureType property.
        /// </summary>
        /// <value>The SceneCaptureType.</value>
        public ImGearXMPEnum<ImageGear.Formats.EXIF.ImGearEXIFSceneCaptureType> SceneCaptureType
        {
            get { return GetEnumValue<ImageGear.Formats.EXIF.ImGearEXIFSceneCaptureType>( "SceneCaptureType" ); }
            set { SetEnumValue<ImageGear.Formats.EXIF.ImGearEXIFSceneCaptureType>( "SceneCaptureType", value ); }
        }

        /// <summary>
        /// Gets or sets the value of the GainControl property.
        /// </summary>
        /// <value>The GainControl.</value>
        public ImGearXMPEnum<ImageGear.Formats.EXIF.ImGearEXIFGainControl> GainControl
        {
            get { return GetEnumValue<ImageGear.Formats.EXIF.ImGearEXIFGainControl>( "GainControl" ); }
            set { SetEnumValue<ImageGear.Formats.EXIF.ImGearEXIFGainControl>( "GainControl", value ); }
        }

        /// <summary>
        /// Gets or sets the value of the Contrast property.
        /// </summary>
        /// <value>The Contrast.</value>
        public ImGearXMPEnum<ImageGear.Formats.EXIF.ImGearEXIFContrastMode> Contrast
        {
            get { return GetEnumValue<ImageGear.Formats.EXIF.ImGearEXIFContrastMode>( "Contrast" ); }
            set { SetEnumValue<ImageGear.Formats.EXIF.ImGearEXIFContrastMode>( "Contrast", value ); }
        }

        /// <summary>
        /// Gets or sets the value of the Saturation property.
        /// </summary>
        /// <value>The Saturation.</value>
        public ImGearXMPEnum<ImageGear.Formats.EXIF.ImGearEXIFSaturationMode> Saturation
        {
            get { return GetEnumValue<ImageGear.Formats.EXIF.ImGearEXIFSaturationMode>( "Saturation" ); }
            set { SetEnumValue<ImageGear.Formats.EXIF.ImGearEXIFSaturationMode>( "Saturation", value ); }
        }

        /// <summary>
        /// Gets or sets the value of the Sharpness property.
        /// </summary>
        /// <value>The Sharpness.</value>
        public ImGearXMPEnum<ImageGear.Formats.EXIF.ImGearEXIFSharpnessMode> Sharpness
        {
            get { return GetEnumValue<ImageGear.Formats.EXIF.ImGearEXIFSharpnessMode>( "Sharpness" ); }
            set { SetEnumValue<ImageGear.Formats.EXIF.ImGearEXIFSharpnessMode>( "Sharpness", value ); }
        }

        /// <summary>
        /// Gets or sets the structure representing the DeviceSettingDescription property.
        /// </summary>
        /// <value>The DeviceSettingDescription.</value>
        public ImGearXMPDeviceSettings DeviceSettingDescription
        {
            get { return GetDeviceSettings( "DeviceSettingDescription" ); }
            set { SetDeviceSettings( "DeviceSettingDescription", value ); }
        }

        /// <summary>
        /// Gets or sets the value of the SubjectDistanceRange property.
        /// </summary>
        /// <value>The SubjectDistanceRange.</value>
        public ImGearXMPEnum<ImageGear.Formats.EXIF.ImGearEXIFSubjectDistanceRange> SubjectDistanceRange
        {
            get { return GetEnumValue<ImageGear.Formats.EXIF.ImGearEXIFSubjectDistanceRange>( "SubjectDistanceRange" ); }
            set { SetEnumValue<ImageGear.Formats.EXIF.ImGearEXIFSubjectDistanceRange>( "SubjectDistanceRange", value ); }
        }

        /// <summary>
        /// Gets or sets the structure representing the ImageUniqueID property.
        /// </summary>
        /// <value>The ImageUniqueID.</value>
        public ImGearXMPString ImageUniqueID
        {
            get { return GetValue<ImGearXMPString>( "ImageUniqueID" ); }
            set { SetValue<ImGearXMPString>( "ImageUniqueID", value ); }
        }

        /// <summary>
        /// Gets or sets the structure representing the GPSVersionID property.
        /// </summary>
        /// <value>The GPSVersionID.</value>
        public ImGearXMPString GPSVersionID
        {
            get { return GetValue<ImGearXMPString>( "GPSVersionID" ); }
            set { SetValue<ImGearXMPString>( "GPSVersionID", value ); }
        }

        /// <summary>
        /// Gets or sets the structure representing the GPSLatitude property.
        /// </summary>
        /// <value>The GPSLatitude.</value>
        public ImGearXMPString GPSLatitude
        {
            // Latitude and longitude are kept as strings; no numeric conversion happens here.
            get { return GetValue<ImGearXMPString>( "GPSLatitude" ); }
            set { SetValue<ImGearXMPString>( "GPSLatitude", value ); }
        }

        /// <summary>
        /// Gets or sets the structure representing the GPSLongitude property.
        /// </summary>
        /// <value>The GPSLongitude.</value>
        public ImGearXMPString GPSLongitude
        {
            get { return GetValue<ImGearXMPString>( "GPSLongitude" ); }
            set { SetValue<ImGearXMPString>( "GPSLongitude", value ); }
        }

        /// <summary>
        /// Gets or sets the value of the GPSAltitudeRef property.
        /// </summary>
        /// <value>The GPSAltitudeRef.</value>
        public ImGearXMPEnum<ImageGear.Formats.EXIF.ImGearEXIFGPSAltitudeReference> GPSAltitudeRef
        {
            get { return GetEnumValue<ImageGear.Formats.EXIF.ImGearEXIFGPSAltitudeReference>( "GPSAltitudeRef" ); }
            set { SetEnumValue<ImageGear.Formats.EXIF.ImGearEXIFGPSAltitudeReference>( "GPSAltitudeRef", value ); }
        }

        /// <summary>
        /// Gets or sets the structure representing the GPSAltitude property.
        /// </summary>
        /// <value>The GPSAltitude.</value>
        public ImGearXMPRational GPSAltitude
        {
            get { return GetRationalValue( "GPSAltitude" ); }
            set { SetRationalValue( "GPSAltitude", value ); }
        }

        /// <summary>
        /// Gets or sets the structure representing the GPSTimeStamp property.
        /// </summary>
        /// <value>The GPSTimeStamp.</value>
        public ImGearXMPDate GPSTimeStamp
        {
            get { return GetDateValue( "GPSTimeStamp" ); }
            set { SetDateValue( "GPSTimeStamp", value ); }
        }

        /// <summary>
        /// Gets or sets the structure representing the GPSSatellites property.
        /// </summary>
        /// <value>The GPSSatellites.</value>
        public ImGearXMPString GPSSatellites
        {
            get { return GetValue<ImGearXMPString>( "GPSSatellites" ); }
            set { SetValue<ImGearXMPString>( "GPSSatellites", value ); }
        }

        /// <summary>
        /// Gets or sets the structure representing the GPSStatus property.
        /// </summary>
        /// <value>The GPSStatus.</value>
        public ImGearXMPString GPSStatus
        {
            get { return GetValue<ImGearXMPString>( "GPSStatus" ); }
            set { SetValue<ImGearXMPString>( "GPSStatus", value ); }
        }

        /// <summary>
        /// Gets or sets the structure representing the GPSMeasureMode property.
        /// </summary>
        /// <value>The GPSMeasureMode.</value>
        public ImGearXMPString GPSMeasureMode
        {
            get { return GetValue<ImGearXMPString>( "GPSMeasureMode" ); }
            set { SetValue<ImGearXMPString>( "GPSMeasureMode", value ); }
        }

        /// <summary>
        /// Gets or sets the structure representing the GPSDOP property.
        /// </summary>
        /// <value>The GPSDOP.</value>
        public ImGearXMPRational GPSDOP
        {
            get { return GetRationalValue( "GPSDOP" ); }
            set { SetRationalValue( "GPSDOP", value ); }
        }

        /// <summary>
        /// Gets or sets the structure representing the GPSSpeedRef property.
        /// </summary>
        /// <value>The GPSSpeedRef.</value>
        public ImGearXMPString GPSSpeedRef
        {
            get { return GetValue<ImGearXMPString>( "GPSSpeedRef" ); }
            set { SetValue<ImGearXMPString>( "GPSSpeedRef", value ); }
        }

        /// <summary>
        /// Gets or sets the structure representing the GPSSpeed property.
        /// </summary>
        /// <value>The GPSSpeed.</value>
        public ImGearXMPRational GPSSpeed
        {
            get { return GetRationalValue( "GPSSpeed" ); }
            set { SetRationalValue( "GPSSpeed", value ); }
        }

        /// <summary>
        /// Gets or sets the structure representing the GPSTrackRef property.
        /// </summary>
        /// <value>The GPSTrackRef.</value>
        public ImGearXMPString GPSTrackRef
        {
            get { return GetValue<ImGearXMPString>( "GPSTrackRef" ); }
            set { SetValue<ImGearXMPString>( "GPSTrackRef", value ); }
        }

        /// <summary>
        /// Gets or sets the structure representing the GPSTrack property.
        /// </summary>
        /// <value>The GPSTrack.</value>
        public ImGearXMPRational GPSTrack
        {
            get { return GetRationalValue( "GPSTrack" ); }
            set { SetRationalValue( "GPSTrack", value ); }
        }

        /// <summary>
        /// Gets or sets the value of the GPSImgDirectionRef property.
        /// </summary>
        /// <value>The GPSImgDirectionRef.</value>
        public ImGearXMPEnum<ImageGear.Formats.EXIF.ImGearEXIFGPSDirectionReference> GPSImgDirectionRef
        {
            get { return GetEnumValue<ImageGear.Formats.EXIF.ImGearEXIFGPSDirectionReference>( "GPSImgDirectionRef" ); }
            set { SetEnumValue<ImageGear.Formats.EXIF.ImGearEXIFGPSDirectionReference>( "GPSImgDirectionRef", value ); }
        }

        /// <summary>
        /// Gets or sets the structure representing the GPSImgDirection property.
        /// </summary>
        /// <value>The GPSImgDirection.</value>
        public ImGearXMPRational GPSImgDirection
        {
            get { return GetRationalValue( "GPSImgDirection" ); }
            set { SetRationalValue( "GPSImgDirection", value ); }
        }

        /// <summary>
        /// Gets or sets the structure representing the GPSMapDatum property.
        /// </summary>
        /// <value>The GPSMapDatum.</value>
        public ImGearXMPString GPSMapDatum
        {
            get { return GetValue<ImGearXMPString>( "GPSMapDatum" ); }
            set { SetValue<ImGearXMPString>( "GPSMapDatum", value ); }
        }

        /// <summary>
        /// Gets or sets the structure representing the GPSDestLatitude property.
        /// </summary>
        /// <value>The GPSDestLatitude.</value>
        public ImGearXMPString GPSDestLatitude
        {
            get { return GetValue<ImGearXMPString>( "GPSDestLatitude" ); }
            set { SetValue<ImGearXMPString>( "GPSDestLatitude", value ); }
        }

        /// <summary>
        /// Gets or sets the structure representing the GPSDestLongitude property.
        /// </summary>
        /// <value>The GPSDestLongitude.</value>
        public ImGearXMPString GPSDestLongitude
        {
            get { return GetValue<ImGearXMPString>( "GPSDestLongitude" ); }
            set { SetValue<ImGearXMPString>( "GPSDestLongitude", value ); }
        }

        /// <summary>
        /// Gets or sets the structure representing the GPSDestBearingRef property.
        /// </summary>
        /// <value>The GPSDestBearingRef.</value>
        public ImGearXMPString GPSDestBearingRef
        {
            get { return GetValue<ImGearXMPString>( "GPSDestBearingRef" ); }
            set { SetValue<ImGearXMPString>( "GPSDestBearingRef", value ); }
        }

        /// <summary>
        /// Gets or sets the structure representing the GPSDestBearing property.
        /// </summary>
        /// <value>The GPSDestBearing.</value>
        public ImGearXMPRational GPSDestBearing
        {
            get { return GetRationalValue( "GPSDestBearing" ); }
            set { SetRationalValue( "GPSDestBearing", value ); }
        }

        /// <summary>
        /// Gets or sets the structure representing the GPSDestDistanceRef property.
        /// </summary>
        /// <value>The GPSDestDistanceRef.</value>
        public ImGearXMPString GPSDestDistanceRef
        {
            get { return GetValue<ImGearXMPString>( "GPSDestDistanceRef" ); }
            set { SetValue<ImGearXMPString>( "GPSDestDistanceRef", value ); }
        }

        /// <summary>
        /// Gets or sets the structure representing the GPSDestDistance property.
        /// </summary>
        /// <value>The GPSDestDistance.</value>
        public ImGearXMPRational GPSDestDistance
        {
            get { return GetRationalValue( "GPSDestDistance" ); }
            set { SetRationalValue( "GPSDestDistance", value ); }
        }

        /// <summary>
        /// Gets or sets the structure representing the GPSProcessingMethod property.
        /// </summary>
        /// <value>The GPSProcessingMethod.</value>
        public ImGearXMPString GPSProcessingMethod
        {
            get { return GetValue<ImGearXMPString>( "GPSProcessingMethod" ); }
            set { SetValue<ImGearXMPString>( "GPSProcessingMethod", value ); }
        }

        /// <summary>
        /// Gets or sets the structure representing the GPSAreaInformation property.
        /// </summary>
        /// <value>The GPSAreaInformation.</value>
        public ImGearXMPString GPSAreaInformation
        {
            get { return GetValue<ImGearXMPString>( "GPSAreaInformation" ); }
            set { SetValue<ImGearXMPString>( "GPSAreaInformation", value ); }
        }

        /// <summary>
        /// Gets or sets the value of the GPSDifferential property.
        /// </summary>
        /// <value>The GPSDifferential.</value>
        public ImGearXMPEnum<ImageGear.Formats.EXIF.ImGearEXIFGPSDifferential> GPSDifferential
        {
            get { return GetEnumValue<ImageGear.Formats.EXIF.ImGearEXIFGPSDifferential>( "GPSDifferential" ); }
            set { SetEnumValue<ImageGear.Formats.EXIF.ImGearEXIFGPSDifferential>( "GPSDifferential", value ); }
        }
    }
}
