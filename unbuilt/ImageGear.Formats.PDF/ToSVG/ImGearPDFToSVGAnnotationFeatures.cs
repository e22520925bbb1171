/*
 * Selects the annotation kinds for SVG output, with one bit each from Text at bit 0 to Redact at
 * bit 25. All, 67108863, is those 26 bits combined. AllSupported, 524540, is Widget plus the six
 * listed shape and text bits.
 */
using System;

namespace ImageGear.Formats.PDF.ToSVG
{
  [Flags]
  public enum ImGearPDFToSVGAnnotationFeatures
  {
    None = 0,
    Text = 1,
    Link = 2,
    FreeText = 4,
    Line = 8,
    Square = 16,
    Circle = 32,
    Polygon = 64,
    PolyLine = 128,
    Highlight = 256,
    Underline = 512,
    Squiggly = 1024,
    StrikeOut = 2048,
    Stamp = 4096,
    Caret = 8192,
    Ink = 16384,
    Popup = 32768,
    FileAttachment = 65536,
    Sound = 131072,
    Movie = 262144,
    Widget = 524288,
    Screen = 1048576,
    PrinterMark = 2097152,
    TrapNet = 4194304,
    Watermark = 8388608,
    Annot3D = 16777216,
    Redact = 33554432,
    AllSupported = Widget | PolyLine | Polygon | Circle | Square | Line | FreeText,
    All = 67108863,
  }
}
