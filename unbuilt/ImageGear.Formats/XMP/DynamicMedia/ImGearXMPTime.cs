using System.Collections.Generic;
using ImageGear.Core;

namespace ImageGear.Formats.XMP.DynamicMedia
{
    //----------------------------------------------------------
    // Time struct: 
    // This struct represents a time value as a rational fraction of a second.
    // Time may be negative.
    //----------------------------------------------------------
    /// <summary>
    /// Represents the structure of the xmpDM:time property.
    /// </summary>
    public class ImGearXMPTime : ImGearXMPStructure
    {
        // Namespace information:
        internal const string nsName = "http://ns.adobe.com/xmp/1.0/DynamicMedia/";
        internal const string nsPrefix = "xmpDM";

#region Private members:
        ImGearXMPInteger timeValue;
        ImGearXMPRational timeScale;
#endregion // Private members:

#region Constructors:
        /// <summary>
        /// Initializes a new instance of the <see cref="ImGearXMPTime"/> class.
        /// </summary>
        public ImGearXMPTime() {}

        internal ImGearXMPTime( XMPNameValue[] properties ) : base( properties ) { }
#endregion // Constructors

#region Public properties:
        /// <summary>
        /// Gets or sets the object representing the Value sub-property.
        /// </summary>
        /// <value>The Value.</value>
        public ImGearXMPInteger Value
        {
            get { return timeValue; }
            set { timeValue = value; }
        }
        /// <summary>
        /// Gets or sets the object representing the Scale sub-property.
        /// </summary>
        /// <value>The Scale.</value>
        public ImGearXMPRational Scale
        {
            get { return timeScale; }
            set { timeScale = value; }
        }
#endregion // Public properties:

#region Override methods called from the base class:
        internal override void SetXMPObject( string s ) { }

        internal static ImGearXMPTime Parse( string source )
        {
            return null;
        }

        /// <summary>
        /// Value is parsed with int.Parse, which throws on text that is not an integer. Scale is
        /// parsed with ImGearRationalInt.FromString. Unknown names are skipped.
        /// </summary>
        internal override void SetXMPObject( XMPNameValue[] properties )
        {
            for( int count = 0; count < properties.Length; count++ )
            {
                switch( properties[ count ].Name )
                {
                    case XMPPropertyElements.timeValue:
                        this.Value = new ImGearXMPInteger( int.Parse( properties[ count ].Value ) );
                        break;
                    case XMPPropertyElements.timeScale:
                        this.Scale = new ImGearXMPRational( ImGearRationalInt.FromString( properties[ count ].Value ) );
                        break;
                }
            }
        }

        /// <summary>
        /// Returns null when neither Value nor Scale is set. Values are written back through
        /// ToString.
        /// </summary>
        internal override XMPNameValue[] ToDNVArray()
        {
            List<XMPNameValue> props = new List<XMPNameValue>();

            if( this.Value != null )
                props.Add( new XMPNameValue( XMPPropertyElements.timeValue, this.Value.Value.ToString() ) );

            if( this.Scale != null )
                props.Add( new XMPNameValue( XMPPropertyElements.timeScale, this.Scale.Value.ToString() ) );

            if( props.Count > 0 )
                return props.ToArray();
            else
                return null;
        }
#endregion // Override methods called from the base class:
    }
}
