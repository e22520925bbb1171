/*
 * Parses and formats a four-part colon-separated identifier. A needs at least 14 characters, a
 * colon at index 8 and at least four fields, none of them empty; fields past the fourth are
 * checked but otherwise ignored.
 */
using System;

namespace ImageGear.Formats.IPTC
{
  public struct ImGearIPTCUNO
  {
    public string UCD;
    public string IPR;
    public string ODE;
    public string OVI;

    static internal object A(string value)
    {
      char[] chArr = new char[] { ':' };

      if (value == null)
        return null;

      if (value.Length < 14)
        return null;

      if (value[8] != ':')
        return null;

      string[] stringArray = value.Split(chArr);
      if (stringArray.Length < 4)
        return null;

      for (int i = 0; i < stringArray.Length; i++)
        if (stringArray[i].Length < 1)
          return null;

      ImGearIPTCUNO imGearIPTCUNO = new ImGearIPTCUNO();

      imGearIPTCUNO.UCD = string.Copy(stringArray[0]);
      // IPR keeps at most 32 characters and OVI at most nine.
      imGearIPTCUNO.IPR = stringArray[1].Substring(0,
        Math.Min(32, stringArray[1].Length));
      // ODE is capped so that IPR and ODE together stay within 60 characters: a 32-character IPR
      // leaves at most 28 for ODE.
      imGearIPTCUNO.ODE = stringArray[2].Substring(0,
        Math.Min(60 - imGearIPTCUNO.IPR.Length,
        stringArray[2].Length));
      imGearIPTCUNO.OVI = stringArray[3].Substring(0,
        Math.Min(9, stringArray[3].Length));

      return imGearIPTCUNO;
    }

    public override string ToString()
    {
      return string.Format(Resources.ID10120000,
        UCD, IPR, ODE, OVI);
    }
  }
}
