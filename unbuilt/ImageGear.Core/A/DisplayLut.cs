/*
 * Builds a one-channel LUT from a raster page's DICOM display settings. A raster page without
 * settings leaves lut null, and a non-raster page leaves lut at its default.
 */
using ImageGear.Core;

namespace A
{
	internal struct DisplayLut
	{
		public ImGearMultichannelLUT lut;

    public static DisplayLut Initialize(ImGearPage prop, ConversionContext sptr) {
      
      DisplayLut lopt = new DisplayLut();

      if (prop is ImGearRasterPage) {
        if (((ImGearRasterPage) prop).DICOMDisplaySettings != null) {
          lopt.lut = new ImGearMultichannelLUT(1);
          // In monochrome mode, a non-raw context with inverted settings builds the LUT from a
          // clone with Inverted cleared. This gives a non-inverted LUT without assigning to the
          // page's own settings object.
          if (sptr != null && !sptr.RawMode && sptr.Flags.MonochromeSettings) {
            if (((ImGearRasterPage) prop).DICOMDisplaySettings.Inverted) {
              IImGearDICOMDisplaySettings op1 = ((ImGearRasterPage) prop).DICOMDisplaySettings.Clone();
              op1.Inverted = false;
              lopt.lut[0] = op1.BuildSummaryLUT(prop.DIB);
            } else {
              lopt.lut[0] = ((ImGearRasterPage) prop).DICOMDisplaySettings.BuildSummaryLUT(prop.DIB);
            }
          } else {
            lopt.lut[0] = ((ImGearRasterPage) prop).DICOMDisplaySettings.BuildSummaryLUT(prop.DIB);
          }
        }
        else {
          lopt.lut = null;
        }
      }
      return lopt;
		}
	}
}
