using System.Collections.Generic;

using ImageGear.Core;

namespace ImageGear.Formats.XMP {
  /// <summary>
  /// This class represents sets of unique objects, where any metadata entities need to be codified in
  /// non-ordered arrays of <c>rdf:li</c> entities.
  /// </summary>
  /// <remarks>
  /// example:
  /// <pre>
  /// [1],"Custom property example: rdf:Bag"
  /// /XMP1/rdf:RDF[1]/rdf:Description/xgeTagging:GrayCoordinates/rdf:Bag/rdf:li[1],"296 203 166 178"
  /// /XMP1/rdf:RDF[1]/rdf:Description/xgeTagging:GrayCoordinates/rdf:Bag/rdf:li[2],"843 194 613 165"
  /// /XMP1/rdf:RDF[1]/rdf:Description/xgeTagging:GrayCoordinates/rdf:Bag/rdf:li[3],"2016 186 1464 156"
  /// /XMP1/rdf:RDF[1]/rdf:Description/xgeTagging:GrayCoordinates/rdf:Bag/rdf:li[4],"4317 174 3130 152"
  /// /XMP1/rdf:RDF[1]/rdf:Description/xgeTagging:GrayCoordinates/rdf:Bag/rdf:li[5],"2022 338 1498 318"
  /// /XMP1/rdf:RDF[1]/rdf:Description/xgeTagging:GrayCoordinates/rdf:Bag/rdf:li[6],"3862 304 2796 296"
  /// </pre>
  /// </remarks>
	public sealed class ImGearXMPBag<T> : ImGearXMPArray<T> where T : ImGearXMPValue, new() {
		/// <summary>
		/// Initializes an instance of <see cref="ImGearXMPBag&lt;T&gt;"/>.
		/// </summary>
		public ImGearXMPBag() {
		}
		/// <summary>
		/// Initializes an instance of <see cref="ImGearXMPBag&lt;T&gt;"/>.
		/// </summary>
		/// <param name="value"><c>string</c> array containing the bag items.</param>
		public ImGearXMPBag(string[] value) : base(value) {
		}
    /// <summary>
    /// Returns an enumerator to read items in <see cref="ImGearXMPBag&lt;T&gt;"/>.
    /// </summary>
		public new System.Collections.IEnumerator GetEnumerator() {
			// This returns the non-generic enumerator. It hides the inherited GetEnumerator only
			// when called through the Bag type.
			return base.GetEnumerator();
		}

    /// <summary>
    /// Always returns null.
    /// </summary>
    internal static ImGearXMPBag<T> Parse(string value)
    {
      return null;
    }
	}
}
