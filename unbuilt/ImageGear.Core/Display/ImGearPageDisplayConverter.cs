/*
 * Converts an ImGearPageDisplay to and from a single line of text. ConvertFrom splits the text
 * into entries at ';' and each entry into a name and a value at ':', then applies the values to a
 * freshly constructed ImGearPageDisplay. ConvertTo writes only the settings that differ from a
 * freshly constructed ImGearPageDisplay, plus each rectangle that is not all zeros, so anything
 * left out reads back as its default. Each rectangle is written as four entries by RectToString
 * and read back by ReadRectFromString, which scans the whole text again for each of the three
 * rectangles.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using A;

namespace ImageGear.Display
{
  public class ImGearPageDisplayConverter : TypeConverter
  {
    public ImGearPageDisplayConverter()
    {
    }

    /// <summary>
    /// Only string sources are handled here; every other source type is passed to the base
    /// TypeConverter.
    /// </summary>
    public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
    {
      if (sourceType == typeof(String))
      {
        return true;
      }
      return base.CanConvertFrom(context, sourceType);
    }

    public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
    {
      if (value is String)
      {
        String data = (String)value;
        // Only propData[1] is read, so any text after a second ':' in the same entry is dropped.
        String[] propertyStrings = data.Split(';');
        ImGearPageDisplay pageDisplay = new ImGearPageDisplay();
		for (int i = 0; i < propertyStrings.Length; i++)
		{
			String[] propData = propertyStrings[i].Split(':');
			// Entries with no ':' are skipped, including the empty entry left by a trailing ';'
			// and the single entry produced by empty input.
			if (propData.Length >= 2)
			{
                // Names are trimmed and then compared exactly against the UFB.B values. A name
                // that matches none of them is ignored, and a name that appears twice keeps its
                // last value.
                String propName = propData[0].Trim();
                String data1 = propData[1].Trim();

                if (propName == UFB.B(10237))
                {
                    // The enum converter throws on text it cannot parse, and nothing in
                    // ConvertFrom catches that, so the whole conversion fails.
                    pageDisplay.AntiAliasing.Method = (ImGearAliasModes)TypeDescriptor.GetConverter(typeof(ImGearAliasModes)).ConvertFrom(data1);
                }
                else if (propName == UFB.B(10270))
                {
                    // Convert.ToInt32 throws FormatException for non-numeric text.
                    pageDisplay.AntiAliasing.Threshold = Convert.ToInt32(data1);
                }
                else if (propName == UFB.B(10309))
                {
                    pageDisplay.Background.Mode = (ImGearBackgroundModes)TypeDescriptor.GetConverter(typeof(ImGearBackgroundModes)).ConvertFrom(data1);
                }
                else if (propName == UFB.B(10340))
                {
                    // The value is written into the existing Background.Color object rather than
                    // into a new one.
                    StringToRGBQuad(pageDisplay.Background.Color, data1);
                }
                else if (propName == UFB.B(10373))
                {
                    pageDisplay.Orientation.Value = (ImageGear.Core.ImGearOrientationModes)TypeDescriptor.GetConverter(typeof(ImageGear.Core.ImGearOrientationModes)).ConvertFrom(data1);
                }
                else if (propName == UFB.B(10396))
                {
                    pageDisplay.Layout.Alignment.Horizontal = (ImGearAlignmentHModes)TypeDescriptor.GetConverter(typeof(ImGearAlignmentHModes)).ConvertFrom(data1);
                }
                else if (propName == UFB.B(10409))
                {
                    pageDisplay.Layout.Alignment.Vertical = (ImGearAlignmentVModes)TypeDescriptor.GetConverter(typeof(ImGearAlignmentVModes)).ConvertFrom(data1);
                }
                else if (propName == UFB.B(10422))
                {
                    pageDisplay.Layout.AspectRatio.Fixed = Convert.ToBoolean(data1);
                }
                else if (propName == UFB.B(10447))
                {
                    pageDisplay.Layout.AspectRatio.Value = Convert.ToDouble(data1);
                }
                else if (propName == UFB.B(10472))
                {
                    pageDisplay.Layout.FitMode = (ImGearFitModes)TypeDescriptor.GetConverter(typeof(ImGearFitModes)).ConvertFrom(data1);
                }
			}
		}
			
	    // Rectangles are read after the loop, from the original text. A rectangle with no entries
	    // comes back as 0,0,0,0, which matches ConvertTo leaving out all-zero rectangles.
	    pageDisplay.Layout.ClipRect.CopyFrom(ReadRectFromString(UFB.B(10487), (String)value));
	    pageDisplay.Layout.DeviceRect.CopyFrom(ReadRectFromString(UFB.B(10504), (String)value));
	    pageDisplay.Layout.ImageRect.CopyFrom(ReadRectFromString(UFB.B(10525), (String)value));
	
	    return pageDisplay;
      }
      return base.ConvertFrom(context, culture, value);
    }

    public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
    {
        if (destinationType == typeof(String))
        {
            // A value of any other type throws InvalidCastException here.
            ImGearPageDisplay pd = (ImGearPageDisplay)value;
            String retValue = "";
            // Each setting is compared with this fresh default, so only changed settings are
            // written, and ConvertFrom restores the rest from its own fresh instance.
            ImGearPageDisplay defaultPageDisplay = new ImGearPageDisplay();

            // AntiAliasing
            if (pd.AntiAliasing.Method != defaultPageDisplay.AntiAliasing.Method)
            {
                // Concatenating an enum writes its name through ToString, which is the form the
                // enum converter in ConvertFrom reads back.
                retValue += UFB.B(10544) + pd.AntiAliasing.Method + UFB.B(10581);
            }

            if (pd.AntiAliasing.Threshold != defaultPageDisplay.AntiAliasing.Threshold)
            {
                retValue += UFB.B(10586) + pd.AntiAliasing.Threshold + UFB.B(10581);
            }

            // Background
            if (pd.Background.Mode != defaultPageDisplay.Background.Mode)
            {
                retValue += UFB.B(10629) + pd.Background.Mode + UFB.B(10581);
            }
            // Colors are compared on red, green and blue only, the same three channels
            // RGBQuadToString writes.
            if (!RGBQuadEquals(pd.Background.Color, defaultPageDisplay.Background.Color))
            {
                retValue += UFB.B(10664) + RGBQuadToString(pd.Background.Color) + UFB.B(10581);
            }

            // Orientation
            if (pd.Orientation.Value != defaultPageDisplay.Orientation.Value)
            {
                retValue += UFB.B(10701) + pd.Orientation.Value + UFB.B(10581);
            }

            // Layout - Alignment
            if (pd.Layout.Alignment.Horizontal != defaultPageDisplay.Layout.Alignment.Horizontal)
            {
                retValue += UFB.B(10728) + pd.Layout.Alignment.Horizontal + UFB.B(10581);
            }
            if (pd.Layout.Alignment.Vertical != defaultPageDisplay.Layout.Alignment.Vertical)
            {
                retValue += UFB.B(10745) + pd.Layout.Alignment.Vertical + UFB.B(10581);
            }

            // Layout - AspectRatio
            if (pd.Layout.AspectRatio.Fixed != defaultPageDisplay.Layout.AspectRatio.Fixed)
            {
                retValue += UFB.B(10762) + pd.Layout.AspectRatio.Fixed.ToString() + UFB.B(10581);
            }
            if (pd.Layout.AspectRatio.Value != defaultPageDisplay.Layout.AspectRatio.Value)
            {
                retValue += UFB.B(10791) + pd.Layout.AspectRatio.Value + UFB.B(10581);
            }

            if (pd.Layout.FitMode != defaultPageDisplay.Layout.FitMode)
            {
                retValue += UFB.B(10820) + pd.Layout.FitMode + UFB.B(10581);
            }
			
			// Layout - ClipRect
			if (!RectIsZero(pd.Layout.ClipRect))
			{
                // RectToString leaves out the trailing UFB.B(10581), so it is appended here like
                // after every other entry.
                retValue += RectToString(UFB.B(10487), pd.Layout.ClipRect) + UFB.B(10581);
			}
			
			// Layout - DeviceRect
			if (!RectIsZero(pd.Layout.DeviceRect))
			{
                retValue += RectToString(UFB.B(10504), pd.Layout.DeviceRect) + UFB.B(10581);
			}
			
			// Layout - ImageRect
			if (!RectIsZero(pd.Layout.ImageRect))
			{
                retValue += RectToString(UFB.B(10525), pd.Layout.ImageRect) + UFB.B(10581);
			}
			
   	        // The last two characters are removed when the text ends with UFB.B(10581). When every
   	        // setting is at its default, the result is an empty string, which ConvertFrom turns
   	        // back into a default ImGearPageDisplay.
   	        if (retValue.EndsWith(UFB.B(10581)))
   	        {
				retValue = retValue.Remove(retValue.Length - 2, 2); 
			}
			
			return retValue;
        }
        // Destination types other than string are left to the base TypeConverter.
        return base.ConvertTo(context, culture, value, destinationType);
    }
    private struct PageDisplayKeys
    {
      public const String AntiAliasMethod = "ANTIALIAS-METHOD";
      public const String AntiAliasThreshold = "ANTIALIAS-THRESHOLD";
      public const String BackgroundMode = "BACKGROUND-MODE";
      public const String BackgroundColor = "BACKGROUND-COLOR";
      public const String Orientation = "ORIENTATION";
    }
    private struct PageDisplayLayoutKeys
    {
      public const String AlignH = "ALIGNH";
      public const String AlignV = "ALIGNV";
      public const String AspectFixed = "ASPECT-FIXED";
      public const String AspectValue = "ASPECT-VALUE";
      public const String FitMode = "FITMODE";
      public const String ClipRect = "CLIPRECT";
      public const String DeviceRect = "DEVICERECT";
      public const String ImageRect = "IMAGERECT";
    }
    private struct RectangleKeys
    {
      public const String Left = "LEFT";
      public const String Top = "TOP";
      public const String Width = "WIDTH";
      public const String Height = "HEIGHT";
    }

    /// <summary>
    /// Writes four entries that share the name prefix and are joined by UFB.B(10581), with nothing
    /// after the height.
    /// </summary>
    private static string RectToString(String name, ImageGear.Core.IImGearRectangle rect)
    {
      String retValue = name + UFB.B(10839) + rect.Left + UFB.B(10581) +
                        name + UFB.B(10854) + rect.Top + UFB.B(10581) +
                        name + UFB.B(10867) + rect.Width + UFB.B(10581) +
                        name + UFB.B(10884) + rect.Height;

      return retValue;
    }

    /// <summary>
    /// Called once per rectangle by ConvertFrom. It keeps only entries whose trimmed name, split at
    /// '-', starts with targetName, and uses the second segment to choose left, top, width or
    /// height.
    /// </summary>
    private ImageGear.Core.ImGearRectangle ReadRectFromString(String targetName, String data)
    {
      int left = 0;
      int top = 0;
      int width = 0;
      int height = 0;

	  String[] propertyStrings = data.Split(';');
	  for (int i = 0; i < propertyStrings.Length; i++)
	  {
			String[] propData = propertyStrings[i].Split(':');
			if (propData.Length >= 2)
			{
                String propName = propData[0].Trim();
                String data1 = propData[1].Trim();
				
				// Only the first two '-' segments are used. A name with no '-' is skipped.
				String[] nameData = propName.Split('-');
				if (nameData.Length >= 2)
				{
					String name = nameData[0];
					String attrib = nameData[1];
					if (name == targetName)
					{
						if (attrib == UFB.B(10903))
						{
		                    // Convert.ToInt32 throws FormatException for non-numeric text, which
		                    // ends the whole ConvertFrom call.
		                    left = Convert.ToInt32(data1);
						}
						else if (attrib == UFB.B(10912))
						{
		                    top = Convert.ToInt32(data1);
						}
						else if (attrib == UFB.B(10919))
						{
		                    width = Convert.ToInt32(data1);
						}
						else if (attrib == UFB.B(10930))
						{
		                    height = Convert.ToInt32(data1);
						}
					}
				}
			}
		}
      
      // Any field that was not found stays 0. Later entries for the same field overwrite earlier
      // ones.
      return new ImageGear.Core.ImGearRectangle(left, top, width, height);
    }

    private static String RGBQuadToString(ImageGear.Core.IImGearRGBQuad color)
    {
      // Only red, green and blue are passed to the format.
      String retValue = String.Format(UFB.B(10943), color.Red, color.Green, color.Blue);
      return retValue;
    }
    /// <summary>
    /// Updates color in place. Text that does not begin with '#' leaves it unchanged, and an empty
    /// string throws IndexOutOfRangeException at data[0].
    /// </summary>
    private void StringToRGBQuad(ImageGear.Core.IImGearRGBQuad color, String data)
    {
      if (data[0] == '#')
      {
        // Reads three two-digit hex pairs at fixed positions. For example, "#FF8000" gives Red
        // 255, Green 128 and Blue 0. Text shorter than seven characters makes Substring throw
        // ArgumentOutOfRangeException, and characters after the seventh are ignored.
        String hexValue = data.Substring(1, 2);
        color.Red = (byte)(int.Parse(hexValue, System.Globalization.NumberStyles.HexNumber));
        hexValue = data.Substring(3, 2);
        color.Green = (byte)int.Parse(hexValue, System.Globalization.NumberStyles.HexNumber);
        hexValue = data.Substring(5, 2);
        color.Blue = (byte)(int.Parse(hexValue, System.Globalization.NumberStyles.HexNumber));
      }
    }
    private bool RGBQuadEquals(ImageGear.Core.IImGearRGBQuad color1, ImageGear.Core.IImGearRGBQuad color2)
    {
      if ((color1.Red == color2.Red) && (color1.Green == color2.Green) && (color1.Blue == color2.Blue))
        return true;
      return false;
    }
	
	private bool RectIsZero(ImageGear.Core.IImGearRectangle rect)
	{
		// A rectangle counts as empty only when all four values are zero. ConvertTo skips such
		// rectangles, and ReadRectFromString returns exactly this when none of a rectangle's
		// entries are present.
		if ((rect.Left == 0) && (rect.Top == 0) && (rect.Width == 0) && (rect.Height == 0))
			return true;
			
		return false;
	}
  }
}
