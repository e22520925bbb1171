using ImageGear.Core;
using ImageGear.Formats.Internal;

namespace ImageGear.Formats.XMP {
  /// <summary>
  /// Represents values that cannot be codified with primitive types.
  /// </summary>
  /// <remarks>
  /// The values that cannot be mapped into primitive types, like flash
  /// metering information, are codified as a structure with fields containing
  /// primitive types in XMP file.
  /// example:
  /// <pre>
  /// &lt;tiff:BitsPerSample&gt;
  /// &lt;rdf:Bag&gt;
  ///  &lt;rdf:li&gt;8&lt;/rdf:li&gt;
  ///  &lt;rdf:li&gt;8&lt;/rdf:li&gt;
  ///  &lt;rdf:li&gt;8&lt;/rdf:li&gt;
  ///  &lt;rdf:li&gt;8&lt;/rdf:li&gt;
  ///  &lt;rdf:li&gt;8&lt;/rdf:li&gt;
  ///  &lt;rdf:li&gt;8&lt;/rdf:li&gt;
  /// &lt;/rdf:Bag&gt;
  /// &lt;/tiff:BitsPerSample&gt;
  /// &lt;exif:FlashEnergy&gt;98304/65536&lt;/exif:FlashEnergy&gt;
  /// &lt;exif:Flash&gt;
  ///  &lt;rdf:Description&gt;
  ///   &lt;exif:Mode&gt;2&lt;/exif:Mode&gt;
  ///   &lt;exif:Function&gt;Closed&lt;/exif:Function&gt;
  ///   &lt;exif:RedEyeMode&gt;True&lt;/exif:RedEyeMode&gt;
  ///   &lt;exif:Fired&gt;True&lt;/exif:Fired&gt;
  ///   &lt;exif:Return&gt;0&lt;/exif:Return&gt;
  ///  &lt;/rdf:Description&gt;
  /// &lt;/exif:Flash&gt;
  /// </pre>
  /// Here: flash metering information is represented as structure of five fields.
  /// </remarks>
	public abstract class ImGearXMPStructure : ImGearXMPValue
  {

    /// <summary>
    /// Derived types map each named field onto their own members.
    /// </summary>
    internal abstract void SetFields(StructureField[] values);

    /// <summary>
    /// Returns the fields as name and value pairs. This is the reverse of SetFields.
    /// </summary>
    internal abstract StructureField[] GetFields();

    /// <summary>
    /// Initializes a new instance of <see cref="ImGearXMPStructure"/>.
    /// </summary>
    public ImGearXMPStructure()
    {
    }

    /// <summary>
    /// This calls an abstract method from the constructor, so it runs the derived override before
    /// the derived constructor body has run.
    /// </summary>
    internal ImGearXMPStructure(StructureField[] values)
    {
      SetFields(values);
    }


	}
}
