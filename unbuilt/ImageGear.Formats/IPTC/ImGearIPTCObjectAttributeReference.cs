/*
 * Parses and formats an object attribute reference made of a three-character number, a colon and a
 * name, such as "001:Abc", which gives Number 1 and Name "Abc"; A returns null when the string is
 * null, shorter than four characters, or lacks the colon at index 3.
 */
using System;

namespace ImageGear.Formats.IPTC
{
  public struct ImGearIPTCObjectAttributeReference
  {
    public ImGearIPTCObjectAttributeNumber Number;
    public string Name;

    static internal object A(string value)
    {
      if (value == null)
        return null;
      if (value.Length < 4)
        return null;
      if (value[3] != ':')
        return null;

      return new ImGearIPTCObjectAttributeReference()
      {
        Number = (ImGearIPTCObjectAttributeNumber)Convert.ToInt32(value.Substring(0, 3)),
        Name = value.Substring(4)
      };
    }

    public override string ToString()
    {
      return string.Format(Resources.ID10120003,
        Convert.ToInt32(Number).ToString(Resources.ID10120004), Name);
    }
  }
}
