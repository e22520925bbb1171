/*
 * Holds the timecode structure as two string sub-properties and converts it to and from a flat
 * array of name/value pairs. The array overload of SetXMPObject fills TimeValue and TimeFormat
 * from pairs with matching names and skips any other names. ToDNVArray writes back only the fields
 * that are not null, so a round trip keeps just the fields that were set. The string overload of
 * SetXMPObject changes nothing.
 */
using System.Collections.Generic;
using ImageGear.Core;

namespace ImageGear.Formats.XMP.DynamicMedia
{
    //----------------------------------------------------------
    // Timecode struct:
    // This struct represents a time.
    //----------------------------------------------------------
    /// <summary>
    /// Represents the structure of the xmpDM:timecode property.
    /// </summary>
    public class ImGearXMPTimecode : ImGearXMPStructure
    {
        // Namespace information:
        internal const string nsName = "http://ns.adobe.com/xmp/1.0/DynamicMedia/";
        internal const string nsPrefix = "xmpDM";

#region Private members:
        ImGearXMPString timecodeValue;
        ImGearXMPString timeFormat;
#endregion // Private members:

#region Constructors:
        /// <summary>
        /// Initializes a new instance of the <see cref="ImGearXMPTimecode"/> class.
        /// </summary>
        public ImGearXMPTimecode() {}

        internal ImGearXMPTimecode( XMPNameValue[] properties ) : base( properties ) { }
#endregion // Constructors

#region Public properties:
        /// <summary>
        /// Gets or sets the object representing the TimeValue sub-property.
        /// </summary>
        /// <value>The TimeValue.</value>
        public ImGearXMPString TimeValue
        {
            get { return timecodeValue; }
            set { timecodeValue = value; }
        }
        /// <summary>
        /// Gets or sets the object representing the TimeFormat sub-property.
        /// </summary>
        /// <value>The TimeFormat.</value>
        public ImGearXMPString TimeFormat
        {
            get { return timeFormat; }
            set { timeFormat = value; }
        }
#endregion // Public properties:

#region Override methods called from the base class:
        /// <summary>
        /// A plain string sets nothing here; this structure is filled only through the name/value
        /// overload.
        /// </summary>
        internal override void SetXMPObject( string s ) { }

        internal override void SetXMPObject( XMPNameValue[] properties )
        {
            // Pairs are applied in order, so a name that appears twice keeps its last value. A
            // null array throws when Length is read.
            for( int count = 0; count < properties.Length; count++ )
            {
                switch( properties[ count ].Name )
                {
                    case XMPPropertyElements.timeTimeValue:
                        // The text is wrapped as given, with no check of its format.
                        this.TimeValue = new ImGearXMPString( properties[count].Value );
                        break;
                    case XMPPropertyElements.timeTimeFormat:
                        this.TimeFormat = new ImGearXMPString( properties[ count ].Value );
                        break;
                }
            }
        }

        internal override XMPNameValue[] ToDNVArray()
        {
            List<XMPNameValue> props = new List<XMPNameValue>();

            // Output order is always TimeValue, then TimeFormat, whatever the input order was. A
            // wrapper whose own Value is null still adds a pair.
            if( this.TimeValue != null )
                props.Add( new XMPNameValue( XMPPropertyElements.timeTimeValue, this.TimeValue.Value ) );

            if( this.TimeFormat != null )
                props.Add( new XMPNameValue( XMPPropertyElements.timeTimeFormat, this.TimeFormat.Value ) );

            // Null instead of an empty array means nothing is set. For example, a new
            // ImGearXMPTimecode() with neither property assigned gives null.
            if( props.Count > 0 )
                return props.ToArray();
            else
                return null;
        }
#endregion // Override methods called from the base class:
    }
}
