using System;
using System.Collections.Generic;
using ImageGear.Core;

namespace ImageGear.Formats.XMP.DynamicMedia
{
    //----------------------------------------------------------
    // ProjectLink struct: 
    // This struct provides the reference to an Adobe Premiere Pro project. 
    // It is recommended that 
    // Premiere Pro encode files to support this structure which includes the Type and Path components.
    //----------------------------------------------------------
    /// <summary>
    /// Represents the structure of the xmpDM:projectLink property.
    /// </summary>
    public class ImGearXMPProjectLink : ImGearXMPStructure
    {
        // Namespace information:
        internal const string nsName = "http://ns.adobe.com/xmp/1.0/DynamicMedia/";
        internal const string nsPrefix = "xmpDM";

#region Private members:
        ImGearXMPString type;
        ImGearXMPString path;
#endregion // Private members:

#region Constructors:
        /// <summary>
        /// Initializes a new instance of the <see cref="ImGearXMPProjectLink"/> class.
        /// </summary>
        public ImGearXMPProjectLink() {}

        internal ImGearXMPProjectLink( XMPNameValue[] properties ) : base( properties ) { }
#endregion // Constructors

#region Public properties:
        /// <summary>
        /// Gets or sets the object representing the Type sub-property.
        /// </summary>
        /// <value>The Type.</value>
        /// <remarks>Present and permitted values are PremiereProject.</remarks>
        public ImGearXMPString Type
        {
            get { return type; }
            set { type = value; }
        }
        /// <summary>
        /// Gets or sets the object representing the Path sub-property.
        /// </summary>
        /// <value>The Path.</value>
        public ImGearXMPString Path
        {
            get { return path; }
            set { path = value; }
        }
#endregion // Public properties

#region Override methods called from the base class:
        internal override void SetXMPObject( string s )
        {
        }

        /// <summary>
        /// Unknown property names are skipped. A name that appears twice keeps its last value.
        /// </summary>
        internal override void SetXMPObject( XMPNameValue[] properties )
        {
            for( int count = 0; count < properties.Length; count++ )
            {
                switch( properties[ count ].Name )
                {
                    case XMPPropertyElements.projectLinkType:
                        this.Type = new ImGearXMPString( properties[ count ].Value );
                        break;
                    case XMPPropertyElements.projectLinkPath:
                        this.Path = new ImGearXMPString( properties[ count ].Value );
                        break;
                }
            }
        }

        /// <summary>
        /// Returns null rather than an empty array when neither Type nor Path is set. Type is
        /// written before Path.
        /// </summary>
        internal override XMPNameValue[] ToDNVArray()
        {
            List<XMPNameValue> props = new List<XMPNameValue>();

            if( this.Type != null )
                props.Add( new XMPNameValue( XMPPropertyElements.projectLinkType, this.Type.Value ) );

            if( this.Path != null )
                props.Add( new XMPNameValue( XMPPropertyElements.projectLinkPath, this.Path.Value ) );

            if( props.Count > 0 )
                return props.ToArray();
            else
                return null;
        }
#endregion // Override methods called from the base class:
    }
}
