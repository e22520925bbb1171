/*
 * Parses and formats an object type reference made of a two-character number, a colon and a name;
 * A returns null for null input, fewer than three characters or no colon at index 2, and "01:"
 * alone gives Number 1 with an empty Name.
 */
using System;

namespace ImageGear.Formats.IPTC
{
  public struct ImGearIPTCObjectTypeReference
  {
    public ImGearIPTCObjectTypeNumber Number;
    public string Name;

    static internal object A(string value)
    {
      if (value == null)
        return null;

      if (value.Length < 3)
        return null;

      if (value[2] != ':')
        return null;

      return new ImGearIPTCObjectTypeReference()
      {
        Number = (ImGearIPTCObjectTypeNumber)Convert.ToInt32(value.Substring(0, 2)),
        Name = value.Substring(3)
      };
    }

    public override string ToString()
    {
      return string.Format(Resources.ID10120001,
        Convert.ToInt32(Number).ToString(Resources.ID10120002), Name);
    }
  }
}
