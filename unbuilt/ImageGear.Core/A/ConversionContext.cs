/*
 * Carries the state of one conversion: the color space, profile, channel depths, display flags,
 * LUT and buffer, the source and target with their data, and an optional disposable resource.
 * Options builds its settings from save options and falls back to the shared default when it gets
 * null. Disposal releases the resource through either Dispose or the finalizer.
 */
using System;
using System.Collections;
using ImageGear.Core;
using ImageGear.Formats;

namespace A
{
  internal class ConversionContext : IDisposable {

    /// <summary>
    /// Starts as the NONE color space until a caller assigns one.
    /// </summary>
    public ImGearColorSpace ColorSpace = new ImGearColorSpace(ImGearColorSpaceIDs.NONE);

    public ProfileData Profile;
    public int[] ChannelDepths;
    public bool RawMode;

    public struct Options {
      public bool BoolOptions;
      public ImGearRasterConversionModes ConversionMode;
      public ArrayList SourceParams;
      public bool ForceColorspaceFlag;
      public ImGearColorSpaceIDs ForceColorspaceID;
      public int bpp;
      public bool oldWay;

      public Options(ImGearSaveOptions prop){
        prop = prop != null ? prop : ImGearSaveOptions.Default;
        BoolOptions = false;
        SourceParams = null;
        bpp = 0;
        oldWay = false;
        // Forcing is the inverse of embedding. With the default, EmbedColorProfile is true, so the
        // flag is false.
        ForceColorspaceFlag = !prop.EmbedColorProfile;
        ForceColorspaceID = prop.ForceColorspace;
        ConversionMode = prop.ConversionMode;
      }
    }

    public struct ProfileData {
      public ImGearColorProfile ColorProfile;
      public ImGearRGBQuad[] Palette;
    }

    public bool Converted;
    public SQ Resource;
    public object Tag;
    public DisplayFlags Flags;
    public DisplayLut Lut;
    public DisplayBuffer Buffer;
    public TY Source;
    public UY Target;
    public ImGearArrayRef SourceData;
    public ImGearArrayRef TargetData;

    public ConversionContext()
    {
      this.Resource = null;
      this.Tag = null;
    }

    ~ConversionContext() {
      Dispose(false);
    }

    public void Dispose()
    {
      Dispose(true);
    }

    private void Dispose(bool disposing) {
      // Setting Resource to null after disposing it makes a repeated Dispose call do nothing.
      if (Resource != null) {
        Resource.Dispose();
        Resource = null;
      }

      // Only the public Dispose passes true, so only an explicit disposal suppresses the
      // finalizer.
      if (disposing)
        GC.SuppressFinalize(this);
    }
  }
}
