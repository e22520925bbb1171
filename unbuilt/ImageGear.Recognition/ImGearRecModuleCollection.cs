/*
 * Holds per-module settings: MOR and Asian setting objects built on the shared WB handle, plus a
 * list of ImGearRecModuleSettings filled by LoadModuleSettings. The indexers return nothing useful
 * until LoadModuleSettings has run. It walks a native array of ABE records and keeps only the
 * positions that are defined ImGearRecModule values. Modules whose license check fails are
 * recorded with API_INIT_ERR and version 0. The enum indexers search that list, and the
 * recognition-module indexer returns null for values with no module mapping.
 */
using A;

using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace ImageGear.Recognition
{
  /// <summary>
  /// Recognition modules available in the ImGearRec object.
  /// </summary>
  public sealed class ImGearRecModuleCollection : ImGearRecSettingsCollectionObjectBase
  {
    private ImGearRecMORSettings mRecMORSett;
    private ImGearRecAsianSettings mRecAsianSett;

    private System.Collections.ArrayList mModuleSettings = new System.Collections.ArrayList();

    internal ImGearRecModuleCollection(MAE wbe)
    {
      this.WB = wbe;
      mRecMORSett = new ImGearRecMORSettings(WB);
      mRecAsianSett = new ImGearRecAsianSettings(WB);
    }

    internal void LoadModuleSettings()
    {
      System.IntPtr dataPointer;
      int dataCount;
      HIE.B(BIE.LD(out dataPointer, out dataCount));

      IntPtr pRecModuleSettings = dataPointer;
      // One record object is reused. PtrToStructure(IntPtr, object) overwrites its fields in place
      // on each pass.
      ABE aRecModuleSettings = new ABE
      {
        B = ImGearRecErrorCodes.REC_OK,
        A = 0
      };
      for (int i = 0; i < dataCount; i++)
      {
        Marshal.PtrToStructure(pRecModuleSettings, aRecModuleSettings);

        // The pointer advances by one record on every pass, including skipped ones, so it stays
        // aligned with i.
        pRecModuleSettings = (IntPtr)((long)pRecModuleSettings + Marshal.SizeOf(aRecModuleSettings));
        // The array position is taken as the module enum value. Undefined positions are skipped,
        // so the list can be shorter than dataCount, and a list index need not equal the enum
        // value.
        if (Enum.IsDefined(typeof(ImGearRecModule), i))
        {
          ImGearRecModuleSettings tempRecModuleSettings = new ImGearRecModuleSettings();

          tempRecModuleSettings.mModule = (ImGearRecModule)i;
          // Each module's native status is kept only if its license check passes.
          if (RecognitionLicensing.IsLicensed(RecognitionLicensing.GetModuleFeature(tempRecModuleSettings.mModule)))
          {
            tempRecModuleSettings.mInitError = aRecModuleSettings.B;
            tempRecModuleSettings.mVersion = aRecModuleSettings.A;
          }
          else
          {
            tempRecModuleSettings.mInitError = ImGearRecErrorCodes.API_INIT_ERR;
            tempRecModuleSettings.mVersion = 0;
          }
          mModuleSettings.Add(tempRecModuleSettings);
          // When the module name equals a fixed LIE.B string, its ID, version and init error are
          // passed to HIE.A.
          if (tempRecModuleSettings.ID.ToString() == LIE.B(7778))
          {
            HIE.A(LIE.B(7785) + tempRecModuleSettings.ID + LIE.B(7800) + tempRecModuleSettings.Version + LIE.B(7819) + tempRecModuleSettings.InitError);
          }
        }
      }
    }

    /// <summary>
    /// The MOR recognition module.
    /// </summary>
    public ImGearRecMORSettings MOR
    {
      get { return mRecMORSett; }
    }

    /// <summary>
    /// The Asian module. This module allows users to recognize Chinese, Japanese, and Korean languages.
    /// </summary>
    public ImGearRecAsianSettings Asian
    {
      get { return mRecAsianSett; }
    }

    /// <summary>
    /// The number of different recognition modules in the collection.
    /// </summary>
    public int Count
    {
      // Reports the number of ImGearRecModule names, not the number of loaded entries.
      get { return Enum.GetNames(typeof(ImGearRecModule)).Length; }
    }

    /// <summary>
    /// A ImGearRecModuleSettings instance for a specific module, indexed by position.
    /// </summary>
    /// <param name="index">Position of the module to access.</param>
    /// <returns>ImGearRecModuleSettings instance that corresponds to the parameter.</returns>
    public ImGearRecModuleSettings this[int index]
    {
      // Positional access into the loaded list. ArrayList throws ArgumentOutOfRangeException past
      // its loaded entries.
      get { return ((ImGearRecModuleSettings)mModuleSettings[index]); }
    }

    public ImGearRecModuleSettings this[ImGearRecModule index]
    {
      get
      {
        // Linear search. Returns null if the module was not loaded.
        foreach (ImGearRecModuleSettings settings in mModuleSettings)
        {
          if (index == settings.ID)
            return settings;
        }
        return null;
      }
    }

    public ImGearRecModuleSettings this[ImGearRecRecognitionModule index]
    {
      get
      {
        try
        {
          // RecModuleToModule throws for unmapped values such as AUTO, and the catch turns that
          // into null.
          return this[ImGearRecModuleSettings.RecModuleToModule(index)];
        }
        catch
        {
          return null;
        }
      }
    }
  }
}
