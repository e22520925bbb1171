/*
 * Selects the form field kinds for SVG output; All is 127, the seven single bits combined.
 */
using System;

namespace ImageGear.Formats.PDF.ToSVG
{
  [Flags]
  public enum ImGearPDFToSVGAcroformFeatures
  {
    None = 0,
    PushButton = 1,
    RadioButton = 2,
    Checkbox = 4,
    Text = 8,
    ComboBox = 16,
    ListBox = 32,
    Signature = 64,
    All = 127,
  }
}
