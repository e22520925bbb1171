using System;

using ImageGear.Core;

namespace ImageGear.Formats.XMP {
	/// <summary>
	/// An XMP value that holds a rational number, written as "numerator/denominator".
	/// </summary>
	public class ImGearXMPRational : ImGearXMPValue
  {
    private ImGearRationalInt number;

    /// <summary>
    /// Returns the <see cref="ImGearRationalInt"/> value of the <see cref="ImGearXMPRational"/>.
    /// </summary>
    public ImGearRationalInt Value
    {
      get { return number; }	
    }

    /// <summary>
    /// Assigns an <see cref="ImGearRationalInt"/> value to the <see cref="ImGearXMPRational"/>.
    /// </summary>
    /// <param name="value">The <see cref="ImGearRationalInt"/> value to assign to the <see cref="ImGearXMPRational"/>.
    /// </param>
    public ImGearXMPRational(ImGearRationalInt value)
    {
      number = value;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="ImGearXMPRational"/> class.
    /// </summary>
    public ImGearXMPRational()
    {
    }

    /// <summary>
    /// Replaces the number with the one parsed from the text. A parse error from FromString is
    /// passed on to the caller.
    /// </summary>
    internal override void SD(string value)
    {
      number = ImGearRationalInt.FromString(value);
    }

    /// <summary>
    /// Returns a string representing the object's value.
    /// </summary>
    /// <returns>String representing the object value in a form "numerator/denominator". </returns>
    public override string ToString()
    {
      // For example, 98304 over 65536 is written as "98304/65536", without reducing the fraction.
      return String.Format("{0}/{1}", number.Numerator.ToString(), number.Denominator.ToString());
    }

    /// <summary>
    /// Returns null for null input or for text that FromString rejects with a FormatException.
    /// Other exceptions are passed on.
    /// </summary>
    internal static ImGearXMPRational Parse(string s)
    {
      if(s == null) {
        return null;
      }
      
      ImGearXMPRational rational = new ImGearXMPRational();

      try {
        rational.number = ImGearRationalInt.FromString(s);
      } catch(FormatException) {
        rational = null;
      }
      return rational;
    }


  }
}
