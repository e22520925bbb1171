/*
 * Converts a two-character audio type string to and from ImGearIPTCAudioType: the first character
 * is a channel mode number and the second a content-type code. A returns a boxed struct, or null
 * when the string is null, too short, or has an unknown channel or code; ToString writes the same
 * two parts back through a format resource.
 */
using System;

namespace ImageGear.Formats.IPTC
{
  public struct ImGearIPTCAudioType
  {
    public ImGearIPTCAudioChannelMode ChannelMode;
    public ImGearIPTCAudioContentType ContentType;

    static internal object A(string value)
    {
      string contentType = Resources.ID10112016;

      if (value == null)
        return null;

      // Only the first two characters are read; any further characters are ignored.
      if (value.Length < 2)
        return null;

      string channel = value.Substring(0, 1);

      // The channel must equal one of two resource strings before it is parsed.
      if ((channel != Resources.ID10112018) && (channel != Resources.ID10112019))
        return null;

      // IndexOf on the one-character code tests that it occurs in the contentType resource string.
      if (contentType.IndexOf(value.Substring(1, 1)) < 0)
        return null;

      ImGearIPTCAudioType imGearIPTCAudioType = new ImGearIPTCAudioType();

      // The channel text is parsed as an integer and cast, so the enum value equals that number.
      imGearIPTCAudioType.ChannelMode = (ImGearIPTCAudioChannelMode)Convert.ToInt32(channel);

      // A code found in contentType but matched by no case below leaves ContentType at its default
      // value.
      switch (value.Substring(1, 1))
      {
        case Resources.ID10112020:
          imGearIPTCAudioType.ContentType = ImGearIPTCAudioContentType.Actuality;
          break;
        case Resources.ID10112021:
          imGearIPTCAudioType.ContentType = ImGearIPTCAudioContentType.QuestionAndAnswerSession;
          break;
        case Resources.ID10112022:
          imGearIPTCAudioType.ContentType =
            ImGearIPTCAudioContentType.MusicTransmittedByItself;
          break;
        case Resources.ID10112023:
          imGearIPTCAudioType.ContentType = ImGearIPTCAudioContentType.ResponseToAQuestion;
          break;
        case Resources.ID10112024:
          imGearIPTCAudioType.ContentType = ImGearIPTCAudioContentType.RawSound;
          break;
        case Resources.ID10112025:
          imGearIPTCAudioType.ContentType = ImGearIPTCAudioContentType.Scener;
          break;
        case Resources.ID10112026:
          imGearIPTCAudioType.ContentType = ImGearIPTCAudioContentType.TextOnly;
          break;
        case Resources.ID10112027:
          imGearIPTCAudioType.ContentType = ImGearIPTCAudioContentType.Voicer;
          break;
        case Resources.ID10112028:
          imGearIPTCAudioType.ContentType = ImGearIPTCAudioContentType.Wrap;
          break;
      }

      return imGearIPTCAudioType;
    }

    public override string ToString()
    {
      string contentType = null;

      // Maps ContentType back to its code; a value with no case leaves contentType null, which
      // string.Format writes as empty text.
      switch (ContentType)
      {
        case ImGearIPTCAudioContentType.Actuality:
          contentType = Resources.ID10112020;
          break;
        case ImGearIPTCAudioContentType.QuestionAndAnswerSession:
          contentType = Resources.ID10112021;
          break;
        case ImGearIPTCAudioContentType.MusicTransmittedByItself:
          contentType = Resources.ID10112022;
          break;
        case ImGearIPTCAudioContentType.ResponseToAQuestion:
          contentType = Resources.ID10112023;
          break;
        case ImGearIPTCAudioContentType.RawSound:
          contentType = Resources.ID10112024;
          break;
        case ImGearIPTCAudioContentType.Scener:
          contentType = Resources.ID10112025;
          break;
        case ImGearIPTCAudioContentType.TextOnly:
          contentType = Resources.ID10112026;
          break;
        case ImGearIPTCAudioContentType.Voicer:
          contentType = Resources.ID10112027;
          break;
        case ImGearIPTCAudioContentType.Wrap:
          contentType = Resources.ID10112028;
          break;
      }
      return string.Format(Resources.ID10112015,
        ((int)ChannelMode).ToString(), contentType);
    }
  }
}
