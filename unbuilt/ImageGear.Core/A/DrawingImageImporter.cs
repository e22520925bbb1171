/*
 * Turns a System.Drawing image into a raster page by saving the image into a WDB and loading that
 * back through ImGearFileFormats.D.
 */
using System.Drawing;
using System.Drawing.Imaging;
using ImageGear.Core;
using ImageGear.Formats;

namespace A
{
  internal sealed class DrawingImageImporter
  {
    /// <summary>
    /// The private constructor stops instantiation, so the class is used only through its static
    /// methods.
    /// </summary>
    private DrawingImageImporter()
    {
    }

    public static ImGearRasterPage Import(Image prop)
    {
      // Uses page index 0 and freshly built load options.
      return Import(prop, 0, new ImGearLoadOptions());
    }

    public static ImGearRasterPage Import(Image prop, int stib, ImGearLoadOptions lopt)
    {
      using (WDB zDB = WDB.ZB())
      {
        // Chooses PNG when the pixel format has an alpha channel and BMP otherwise.
        prop.Save(zDB.FB, Image.IsAlphaPixelFormat(prop.PixelFormat) ? ImageFormat.Png : ImageFormat.Bmp);
        long num = zDB.OB(0, SDB.A);
        return (ImGearRasterPage) ImGearFileFormats.D(zDB, stib, lopt);
      }
    }
  }
}
