/*
 * Splits a picture number of at least 16 characters into a six-character device number, an
 * eight-character date text and a two-character number, ignoring anything after that;
 * "000123ABCDEFGH07" gives 123, "ABCDEFGH" and 7. ToString formats the three parts through
 * resource format strings.
 */
using System;

namespace ImageGear.Formats.IPTC
{
  public struct ImGearIPTCPictureNumber
  {
    public int DeviceIdentifier;
    public string DateIdentifier;
    public int NumericIdentifier;

    static internal object A(string value)
    {
      if (value == null)
        return null;

      if (value.Length < 16)
        return null;

      return new ImGearIPTCPictureNumber()
      {
        DeviceIdentifier = Convert.ToInt32(value.Substring(0, 6)),
        DateIdentifier = string.Copy(value.Substring(6, 8)),
        NumericIdentifier = Convert.ToInt32(value.Substring(14, 2))
      };
    }

    public override string ToString()
    {
      return string.Format(Resources.ID10112029,
        DeviceIdentifier.ToString(Resources.ID10112030), DateIdentifier,
        NumericIdentifier.ToString(Resources.ID10112031));
    }
  }
}
