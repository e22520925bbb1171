using ImageGear.Core;

namespace ImageGear.Formats.XMP {
  /// <summary>
  /// This class is used to represent metadata entities where
  /// the ordering of elements is a significant aspect of their value.
  /// </summary>
  /// <remarks>
  /// Sequences of values are codified as <c>rdf:Seq</c> arrays, as
  /// in {..}/dc:creator[1], {..}/dc:creator[2], etc.</remarks>
	public sealed class ImGearXMPSeq<T> : ImGearXMPArray<T> where T : ImGearXMPValue, new() {
    /// <summary>
    /// Initializes an instance of <see cref="ImGearXMPSeq&lt;T&gt;"/> class.
    /// </summary>
		public ImGearXMPSeq() {
		}
		/// <summary>
		/// Initializes an instance of <see cref="ImGearXMPSeq&lt;T&gt;"/>.
		/// </summary>
		/// <param name="value"><c>string</c> array containing the sequence items.</param>
		public ImGearXMPSeq(string[] value) : base(value) {
		}
    /// <summary>
    /// Returns an enumerator to read items in <see cref="ImGearXMPSeq&lt;T&gt;"/>.
    /// </summary>
		public new System.Collections.IEnumerator GetEnumerator() {
			// This returns the non-generic enumerator. It hides the inherited GetEnumerator only
			// when called through the Seq type.
			return base.GetEnumerator();
		}

    /// <summary>
    /// Always returns null.
    /// </summary>
    internal static ImGearXMPSeq<T> Parse(string value)
    {
      return null;
    }
	}
}
