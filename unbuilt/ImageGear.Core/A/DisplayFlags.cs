/*
 * Holds a pair of boolean display flags, with bitwise-style ~ and & operators and custom equality.
 * The page-based Initialize sets PropertySettings only for raster pages that carry DICOM display
 * settings. In that case it also copies MonochromeSettings from the context, unless the context is
 * null or in raw mode.
 */
using ImageGear.Core;

namespace A
{
	internal struct DisplayFlags
	{
		public bool PropertySettings;
    public bool MonochromeSettings;

    public static DisplayFlags Initialize() {
      DisplayFlags prop;
      prop.PropertySettings = false;
      prop.MonochromeSettings = false;
      return prop;
    }

    /// <summary>
    /// For example, a raster page with DICOM settings and a non-raw context whose monochrome flag
    /// is true gives {true, true}. A null context gives {true, false}.
    /// </summary>
    public static DisplayFlags Initialize(ImGearPage prop, ConversionContext sptr) {
      DisplayFlags stib = new DisplayFlags();
      if (prop is ImGearRasterPage) {
        if (((ImGearRasterPage) prop).DICOMDisplaySettings != null) {
          stib.PropertySettings = true;
          if (sptr != null && !sptr.RawMode) {
            stib.MonochromeSettings = sptr.Flags.MonochromeSettings;
          }
        }
      }
      return stib;
    }

    /// <summary>
    /// Negates each field independently, so {true, false} becomes {false, true}.
    /// </summary>
    public static DisplayFlags operator ~ ( DisplayFlags prop ) {
			DisplayFlags stib;
      stib.PropertySettings = !prop.PropertySettings;
      stib.MonochromeSettings = !prop.MonochromeSettings;
			return stib;
		}

    /// <summary>
    /// Combines the fields pairwise: {true, true} &amp; {true, false} gives {true, false}.
    /// </summary>
    public static DisplayFlags operator & ( DisplayFlags prop, DisplayFlags stib ) {
			DisplayFlags lopt;
      lopt.PropertySettings = prop.PropertySettings & stib.PropertySettings;
      lopt.MonochromeSettings = prop.MonochromeSettings & stib.MonochromeSettings;
			return lopt;
		}

    /// <summary>
    /// Equality compares only PropertySettings, so values that differ just in MonochromeSettings
    /// are equal under Equals, == and !=.
    /// </summary>
    public override bool Equals( object other ) {
      if (!(other is DisplayFlags)) {
        return false;      
      }

      if (this.PropertySettings != ((DisplayFlags)other).PropertySettings) {
        return false;
      }
      return true;
    }

    public override int GetHashCode() {
      return base.GetHashCode ();
    }

    public static bool operator == (DisplayFlags left, DisplayFlags right) 
    {
        return left.Equals( right );
    }

    public static bool operator !=(DisplayFlags left, DisplayFlags right) 
    {
        return ! left.Equals( right );
    }    
	}
}
