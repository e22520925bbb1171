/*
 * A read-only record of one recognition module's ID, initialization error and version, whose
 * fields are set by ImGearRecModuleCollection.LoadModuleSettings. Two static methods translate
 * between ImGearRecModule and ImGearRecRecognitionModule for the eight modules both enums name.
 * Any other value raises ERR_INVALID_ARGUMENT through ImGearException.ThrowError.
 */
using A;
using ImageGear.Core;
using System;

namespace ImageGear.Recognition
{
  /// <summary>
  /// Contains information about a recognition module.
  /// </summary>
  public sealed class ImGearRecModuleSettings
  {
    /// <summary>
    /// The module ID.
    /// </summary>
    internal ImGearRecModule mModule;

    /// <summary>
    /// The error code used if initialization failed.
    /// </summary>
    internal ImGearRecErrorCodes mInitError;

    /// <summary>
    /// The module version number.
    /// </summary>
    internal int mVersion;

    /// <summary>
    /// Default constructor.
    /// </summary>
    internal ImGearRecModuleSettings()
    {
    }

    /// <summary>
    /// Example: MOR gives OMNIFONT_MOR, while API, which has no case, reaches ThrowError.
    /// </summary>
    public static ImGearRecRecognitionModule ModuleToRecModule(ImGearRecModule module)
    {
      switch (module)
      {
        case ImGearRecModule.MTX:
        {
          return ImGearRecRecognitionModule.OMNIFONT_MTX;
        }
        case ImGearRecModule.MOR:
        {
          return ImGearRecRecognitionModule.OMNIFONT_MOR;
        }
        case ImGearRecModule.DOT:
        {
          return ImGearRecRecognitionModule.DOT;
        }
        case ImGearRecModule.MAT:
        {
          return ImGearRecRecognitionModule.MAT;
        }
        case ImGearRecModule.PLUS2W:
        {
          return ImGearRecRecognitionModule.OMNIFONT_PLUS2W;
        }
        case ImGearRecModule.FRX:
        {
          return ImGearRecRecognitionModule.OMNIFONT_FRX;
        }
        case ImGearRecModule.PLUS3W:
        {
          return ImGearRecRecognitionModule.OMNIFONT_PLUS3W;
        }
        case ImGearRecModule.ASN:
        {
          return ImGearRecRecognitionModule.ASIAN;
        }
        default:
        {
          ImGearException.ThrowError(ImGearErrorCodes.ERR_INVALID_ARGUMENT, module.ToString() + LIE.B(7842));
          return ImGearRecRecognitionModule.AUTO;
        }
      }
    }

    /// <summary>
    /// The inverse of ModuleToRecModule for the same eight pairs. AUTO has no case, so it reaches
    /// ThrowError.
    /// </summary>
    public static ImGearRecModule RecModuleToModule(ImGearRecRecognitionModule recognitionModule)
    {
      switch (recognitionModule)
      {
        case ImGearRecRecognitionModule.OMNIFONT_MTX:
        {
          return ImGearRecModule.MTX;
        }
        case ImGearRecRecognitionModule.OMNIFONT_MOR:
        {
          return ImGearRecModule.MOR;
        }
        case ImGearRecRecognitionModule.DOT:
        {
          return ImGearRecModule.DOT;
        }
        case ImGearRecRecognitionModule.MAT:
        {
          return ImGearRecModule.MAT;
        }
        case ImGearRecRecognitionModule.OMNIFONT_PLUS2W:
        {
          return ImGearRecModule.PLUS2W;
        }
        case ImGearRecRecognitionModule.OMNIFONT_FRX:
        {
          return ImGearRecModule.FRX;
        }
        case ImGearRecRecognitionModule.OMNIFONT_PLUS3W:
        {
          return ImGearRecModule.PLUS3W;
        }
        case ImGearRecRecognitionModule.ASIAN:
        {
          return ImGearRecModule.ASN;
        }
        default:
        {
          ImGearException.ThrowError(ImGearErrorCodes.ERR_INVALID_ARGUMENT, recognitionModule.ToString() + LIE.B(7842));
          return ImGearRecModule.API;
        }
      }
    }
    
    /// <summary>
    /// Specifies the module to which the rest of the settings belong.
    /// </summary>
    public ImGearRecModule ID
    {
      get
      {
        return mModule;
      }
    }

    /// <summary>
    /// The name property.
    /// </summary>
    public string Name
    {
      // The enum member's name, for example "MOR".
      get
      {
        return mModule.ToString();
      }
    }

    /// <summary>
    /// The error code used if initialization failed.
    /// </summary>
    public ImGearRecErrorCodes InitError
    {
      // API_INIT_ERR also appears here when the license check failed during loading.
      get
      {
        return this.mInitError;
      }
    }

    /// <summary>
    /// The recognition module current version.
    /// </summary>
    public int Version
    {
      get
      {
        return this.mVersion;
      }
    }
  }
}
