/*
 * Converts a two-character image type string to and from ImGearIPTCImageType: the first character
 * is a component-mode number and the second a colour code. A checks both characters against
 * resource strings, parses the first, maps the second, and then keeps TextOnly and NoObjectData
 * paired; it returns a boxed struct, or null for null, short or unknown input. ToString writes the
 * component number and colour code through the same format resource that the audio type uses.
 */
using System;

namespace ImageGear.Formats.IPTC
{
  public struct ImGearIPTCImageType
  {
    public ImGearIPTCImageComponentMode Component;
    public ImGearIPTCImageColourMode Colour;

    static internal object A(string value)
    {
      string componentMode = Resources.ID10112000;
      string colourMode = Resources.ID10112001;

      if (value == null)
        return null;

      // Characters beyond the first two are ignored.
      if (value.Length < 2)
        return null;

      // Each character must occur in its resource string; IndexOf on a one-character string
      // performs that membership test.
      if (componentMode.IndexOf(value.Substring(0, 1)) < 0)
        return null;

      if (colourMode.IndexOf(value.Substring(1, 1)) < 0)
        return null;

      ImGearIPTCImageType imGearIPTCImageType = new ImGearIPTCImageType();
      // The component character is parsed as an integer and cast, so the enum value equals that
      // number.
      imGearIPTCImageType.Component = (ImGearIPTCImageComponentMode)
        Convert.ToInt32(value.Substring(0, 1));

      // NoObjectData gives TextOnly as a starting colour; a matching case in the switch below
      // still overwrites it, so NoObjectData can end up with another colour.
      if (imGearIPTCImageType.Component == ImGearIPTCImageComponentMode.NoObjectData)
        imGearIPTCImageType.Colour = ImGearIPTCImageColourMode.TextOnly;

      // A code that is in colourMode but has no case leaves Colour as it was: TextOnly after
      // NoObjectData, otherwise the default value.
      switch (value.Substring(1, 1))
      {
        case Resources.ID10112002:
          imGearIPTCImageType.Colour = ImGearIPTCImageColourMode.Monochrome;
          break;
        case Resources.ID10112003:
          imGearIPTCImageType.Colour = ImGearIPTCImageColourMode.YellowComponent;
          break;
        case Resources.ID10112004:
          imGearIPTCImageType.Colour = ImGearIPTCImageColourMode.MagentaComponent;
          break;
        case Resources.ID10112005:
          imGearIPTCImageType.Colour = ImGearIPTCImageColourMode.CyanComponent;
          break;
        case Resources.ID10112006:
          imGearIPTCImageType.Colour = ImGearIPTCImageColourMode.BlackComponent;
          break;
        case Resources.ID10112007:
          imGearIPTCImageType.Colour = ImGearIPTCImageColourMode.RedComponent;
          break;
        case Resources.ID10112008:
          imGearIPTCImageType.Colour = ImGearIPTCImageColourMode.GreenComponent;
          break;
        case Resources.ID10112009:
          imGearIPTCImageType.Colour = ImGearIPTCImageColourMode.BlueComponent;
          break;
        case Resources.ID10112010:
          imGearIPTCImageType.Colour = ImGearIPTCImageColourMode.TextOnly;
          break;
        case Resources.ID10112011:
          imGearIPTCImageType.Colour =
            ImGearIPTCImageColourMode.FullColourCompositeFrameSequential;
          break;
        case Resources.ID10112012:
          imGearIPTCImageType.Colour =
            ImGearIPTCImageColourMode.FullColourCompositeLineSequential;
          break;
        case Resources.ID10112013:
          imGearIPTCImageType.Colour =
            ImGearIPTCImageColourMode.FullColourCompositePixelSequential;
          break;
        case Resources.ID10112014:
          imGearIPTCImageType.Colour =
            ImGearIPTCImageColourMode.FullColourCompositeSpecialInterleaving;
          break;
      }
      // A TextOnly colour, whether from the code or from the step above, forces Component to
      // NoObjectData, even when the first character named another component.
      if (imGearIPTCImageType.Colour == ImGearIPTCImageColourMode.TextOnly)
        imGearIPTCImageType.Component = ImGearIPTCImageComponentMode.NoObjectData;
      return imGearIPTCImageType;
    }

    public override string ToString()
    {
      string colourString = null;

      // Reverses the mapping in A; a Colour with no case leaves colourString null, which
      // string.Format writes as empty text.
      switch (Colour)
      {
        case ImGearIPTCImageColourMode.Monochrome:
          colourString = Resources.ID10112002;
          break;
        case ImGearIPTCImageColourMode.YellowComponent:
          colourString = Resources.ID10112003;
          break;
        case ImGearIPTCImageColourMode.MagentaComponent:
          colourString = Resources.ID10112004;
          break;
        case ImGearIPTCImageColourMode.CyanComponent:
          colourString = Resources.ID10112005;
          break;
        case ImGearIPTCImageColourMode.BlackComponent:
          colourString = Resources.ID10112006;
          break;
        case ImGearIPTCImageColourMode.RedComponent:
          colourString = Resources.ID10112007;
          break;
        case ImGearIPTCImageColourMode.GreenComponent:
          colourString = Resources.ID10112008;
          break;
        case ImGearIPTCImageColourMode.BlueComponent:
          colourString = Resources.ID10112009;
          break;
        case ImGearIPTCImageColourMode.TextOnly:
          colourString = Resources.ID10112010;
          break;
        case ImGearIPTCImageColourMode.FullColourCompositeFrameSequential:
          colourString = Resources.ID10112011;
          break;
        case ImGearIPTCImageColourMode.FullColourCompositeLineSequential:
          colourString = Resources.ID10112012;
          break;
        case ImGearIPTCImageColourMode.FullColourCompositePixelSequential:
          colourString = Resources.ID10112013;
          break;
        case ImGearIPTCImageColourMode.FullColourCompositeSpecialInterleaving:
          colourString = Resources.ID10112014;
          break;
      }
      return string.Format(Resources.ID10112015, ((int)Component).ToString(), colourString);
    }
  }
}
