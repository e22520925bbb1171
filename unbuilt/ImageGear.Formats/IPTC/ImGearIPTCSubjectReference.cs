/*
 * Parses and formats a colon-separated subject reference: an IPR field, an eight-digit reference
 * number, then up to three names. A returns null for null input, fewer than 12 characters, fewer
 * than two fields or a second field under 8 characters; otherwise it truncates each part to a
 * fixed length and leaves absent names empty.
 */
using System;

namespace ImageGear.Formats.IPTC
{
  public struct ImGearIPTCSubjectReference
  {
    public string IPR;
    public ImGearIPTCSubjectReferenceNumber SubjectReferenceNumber;
    public string SubjectName;
    public string SubjectMatterName;
    public string SubjectDetailName;

    static internal object A(string value)
    {
      char[] chArr = new char[] { ':' };

      if (value == null)
        return null;

      if (value.Length < 12)
        return null;

      string[] stringArray = value.Split(chArr);
      if (stringArray == null)
        return null;

      if (stringArray.Length < 2)
        return null;

      // Only the first eight characters of the second field are parsed: "AB:12345678:Name" gives
      // IPR "AB", number 12345678 and SubjectName "Name".
      if (stringArray[1].Length < 8)
        return null;

      ImGearIPTCSubjectReference imGearIPTCSubjectReference =
        new ImGearIPTCSubjectReference();

      imGearIPTCSubjectReference.IPR =
        stringArray[0].Substring(0, Math.Min(32, stringArray[0].Length));
      imGearIPTCSubjectReference.SubjectReferenceNumber =
        (ImGearIPTCSubjectReferenceNumber)Convert.ToInt32(stringArray[1].Substring(0,
        Math.Min(8, stringArray[1].Length)));
      // Names start as empty strings, so a parsed value has no null names even when fewer fields
      // are present.
      imGearIPTCSubjectReference.SubjectName = string.Empty;
      imGearIPTCSubjectReference.SubjectMatterName = string.Empty;
      imGearIPTCSubjectReference.SubjectDetailName = string.Empty;

      // Fields three to five become the names, each cut to 64 characters; an empty field keeps
      // string.Empty, fields after the fifth are ignored, and a colon inside a name starts a new
      // field.
      if (stringArray.Length > 2)
      {
        if (stringArray[2] != null)
        {
          if (stringArray[2].Length > 0)
          {
            imGearIPTCSubjectReference.SubjectName =
              stringArray[2].Substring(0,
              Math.Min(64, stringArray[2].Length));
          }
        }
      }

      if (stringArray.Length > 3)
      {
        if (stringArray[3] != null)
        {
          if (stringArray[3].Length > 0)
          {
            imGearIPTCSubjectReference.SubjectMatterName =
              stringArray[3].Substring(0,
              Math.Min(64, stringArray[3].Length));
          }
        }
      }

      if (stringArray.Length > 4)
      {
        if (stringArray[4] != null)
        {
          if (stringArray[4].Length > 0)
          {
            imGearIPTCSubjectReference.SubjectDetailName =
              stringArray[4].Substring(0,
              Math.Min(64, stringArray[4].Length));
          }
        }
      }

      return imGearIPTCSubjectReference;
    }

    public override string ToString()
    {
      return string.Format(Resources.ID10120005,
        IPR, Convert.ToInt32(SubjectReferenceNumber).ToString(Resources.ID10120006),
        SubjectName, SubjectMatterName, SubjectDetailName);
    }
  }
}
