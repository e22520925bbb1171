/*
 * Maps recognition languages, modules, recognition-module choices and filling methods to CIE
 * values, then checks those values against ImGearLicense features. Each Get...Feature method
 * classifies one input. IsLicensed answers yes or no, RequireLicense throws ERR_NOT_LICENSED, and
 * UseLicense records a use through ImGearLicense.N. Every check tests a B bit against
 * ImGearLicenseFeature.Ocr and a C bit against AsianOcr, so a caller can combine values with | and
 * have each set bit checked.
 */
using ImageGear.Core;
using ImageGear.Recognition;
using System;

namespace A
{
  internal class RecognitionLicensing
  {
    internal const string LibraryKey = "0d49cf4163d8C";
    internal const string ResourceName = "ImageGear.Recognition.Nuance OmniPage Capture SDK_19.0.combined.lcxz";
    private const string WesternOcrFeatureName = "Western OCR feature";
    private const string AsianOcrFeatureName = "Asian OCR feature";

    private static object mSyncRoot = new object();

    /// <summary>
    /// GetLanguageFeature searches this array before the Western one, so a language listed here
    /// always maps to C.
    /// </summary>
    private static readonly ImGearRecLanguage[] AsianLanguages =
    {
      ImGearRecLanguage.CHS, ImGearRecLanguage.CHT, ImGearRecLanguage.JPN, ImGearRecLanguage.KRN
    };

    /// <summary>
    /// Languages that map to B. A language in neither array maps to CIE.A.
    /// </summary>
    private static readonly ImGearRecLanguage[] WesternLanguages =
    {
      ImGearRecLanguage.AFR, ImGearRecLanguage.ALB, ImGearRecLanguage.AYM, ImGearRecLanguage.BAS,
      ImGearRecLanguage.BEL, ImGearRecLanguage.BEM, ImGearRecLanguage.BLA, ImGearRecLanguage.BRA,
      ImGearRecLanguage.BRE, ImGearRecLanguage.BUG, ImGearRecLanguage.BUL, ImGearRecLanguage.CAT,
      ImGearRecLanguage.CHA, ImGearRecLanguage.CHE, ImGearRecLanguage.CHU, ImGearRecLanguage.COR,
      ImGearRecLanguage.CRO, ImGearRecLanguage.CRW, ImGearRecLanguage.CZH, ImGearRecLanguage.DAN,
      ImGearRecLanguage.DUT, ImGearRecLanguage.ENG, ImGearRecLanguage.ESK, ImGearRecLanguage.ESP,
      ImGearRecLanguage.EST, ImGearRecLanguage.FAR, ImGearRecLanguage.FIJ, ImGearRecLanguage.FIN,
      ImGearRecLanguage.FRE, ImGearRecLanguage.FRI, ImGearRecLanguage.FRU, ImGearRecLanguage.GAL,
      ImGearRecLanguage.GAN, ImGearRecLanguage.GER, ImGearRecLanguage.GLI, ImGearRecLanguage.GLS,
      ImGearRecLanguage.GRE, ImGearRecLanguage.GUA, ImGearRecLanguage.HAN, ImGearRecLanguage.HAW,
      ImGearRecLanguage.HUN, ImGearRecLanguage.ICE, ImGearRecLanguage.IDO, ImGearRecLanguage.IND,
      ImGearRecLanguage.INT, ImGearRecLanguage.ITA, ImGearRecLanguage.KAB, ImGearRecLanguage.KAS,
      ImGearRecLanguage.KAW, ImGearRecLanguage.KIK, ImGearRecLanguage.KON, ImGearRecLanguage.KPE,
      ImGearRecLanguage.KUR, ImGearRecLanguage.LAT, ImGearRecLanguage.LIT, ImGearRecLanguage.LTN,
      ImGearRecLanguage.LUB, ImGearRecLanguage.LUX, ImGearRecLanguage.MAC, ImGearRecLanguage.MAL,
      ImGearRecLanguage.MAO, ImGearRecLanguage.MAY, ImGearRecLanguage.MIA, ImGearRecLanguage.MIN,
      ImGearRecLanguage.MLG, ImGearRecLanguage.MLN, ImGearRecLanguage.MLY, ImGearRecLanguage.MOH,
      ImGearRecLanguage.MOL, ImGearRecLanguage.NAH, ImGearRecLanguage.NOR, ImGearRecLanguage.NYA,
      ImGearRecLanguage.OCC, ImGearRecLanguage.OJI, ImGearRecLanguage.PAP, ImGearRecLanguage.PID,
      ImGearRecLanguage.POL, ImGearRecLanguage.POR, ImGearRecLanguage.PRO, ImGearRecLanguage.QUE,
      ImGearRecLanguage.RHA, ImGearRecLanguage.ROM, ImGearRecLanguage.ROY, ImGearRecLanguage.RUA,
      ImGearRecLanguage.RUN, ImGearRecLanguage.RUS, ImGearRecLanguage.SAM, ImGearRecLanguage.SAR,
      ImGearRecLanguage.SHO, ImGearRecLanguage.SIO, ImGearRecLanguage.SLK, ImGearRecLanguage.SLN,
      ImGearRecLanguage.SMI, ImGearRecLanguage.SML, ImGearRecLanguage.SMN, ImGearRecLanguage.SMS,
      ImGearRecLanguage.SOM, ImGearRecLanguage.SOT, ImGearRecLanguage.SPA, ImGearRecLanguage.SRB,
      ImGearRecLanguage.SRL, ImGearRecLanguage.SUN, ImGearRecLanguage.SWA, ImGearRecLanguage.SWE,
      ImGearRecLanguage.SWZ, ImGearRecLanguage.TAG, ImGearRecLanguage.TAH, ImGearRecLanguage.TIN,
      ImGearRecLanguage.TON, ImGearRecLanguage.TUN, ImGearRecLanguage.TUR, ImGearRecLanguage.UKR,
      ImGearRecLanguage.VIS, ImGearRecLanguage.WEL, ImGearRecLanguage.WEN, ImGearRecLanguage.WOL,
      ImGearRecLanguage.XHO, ImGearRecLanguage.ZAP, ImGearRecLanguage.ZUL
    };

    /// <summary>
    /// Uses a linear Array.IndexOf search over each array in turn. For example, JPN gives C, ENG
    /// gives B, and an unlisted value gives A.
    /// </summary>
    internal static CIE GetLanguageFeature(ImGearRecLanguage language)
    {
      if (Array.IndexOf(AsianLanguages, language) >= 0)
        return CIE.C;
      if (Array.IndexOf(WesternLanguages, language) >= 0)
        return CIE.B;
      return CIE.A;
    }

    /// <summary>
    /// ASN needs C and the seven listed Western modules need B. Any other module value, such as
    /// API, falls to A.
    /// </summary>
    internal static CIE GetModuleFeature(ImGearRecModule module)
    {
      switch (module)
      {
        case ImGearRecModule.ASN:
          return CIE.C;
        case ImGearRecModule.MOR:
        case ImGearRecModule.MTX:
        case ImGearRecModule.MAT:
        case ImGearRecModule.DOT:
        case ImGearRecModule.PLUS2W:
        case ImGearRecModule.FRX:
        case ImGearRecModule.PLUS3W:
          return CIE.B;
        default:
          return CIE.A;
      }
    }

    /// <summary>
    /// Only ASIAN maps to C. Every other value, AUTO included, maps to B.
    /// </summary>
    internal static CIE GetRecognitionModuleFeature(ImGearRecRecognitionModule recognitionModule)
    {
      if (recognitionModule == ImGearRecRecognitionModule.ASIAN)
        return CIE.C;
      return CIE.B;
    }

    /// <summary>
    /// NO_OCR maps to A, so a filling method that does no recognition passes the B and C tests
    /// without a license lookup.
    /// </summary>
    internal static CIE GetFillingMethodFeature(ImGearRecFillingMethod fillingMethod)
    {
      switch (fillingMethod)
      {
        case ImGearRecFillingMethod.NO_OCR:
          return CIE.A;
        case ImGearRecFillingMethod.ASIAN:
          return CIE.C;
        default:
          return CIE.B;
      }
    }

    /// <summary>
    /// Every license lookup in this class goes through this single call to ImGearLicense.L.
    /// </summary>
    private static bool IsFeatureLicensed(ImGearLicenseFeature feature)
    {
      return ImGearLicense.L(feature);
    }

    /// <summary>
    /// Returns false at the first set bit whose feature is unlicensed, and true when neither B nor
    /// C is set. Example: B|C with only Ocr licensed passes the first test and fails at AsianOcr.
    /// </summary>
    internal static bool IsLicensed(CIE features)
    {
      if ((features & CIE.B) != 0 && !IsFeatureLicensed(ImGearLicenseFeature.Ocr))
        return false;
      if ((features & CIE.C) != 0 && !IsFeatureLicensed(ImGearLicenseFeature.AsianOcr))
        return false;
      return true;
    }

    /// <summary>
    /// The error text is featureName followed by a fixed suffix from LIE.B.
    /// </summary>
    private static void RequireFeature(ImGearLicenseFeature feature, string featureName)
    {
      if (!IsFeatureLicensed(feature))
      {
        ImGearException.ThrowError(ImGearErrorCodes.ERR_NOT_LICENSED, featureName + LIE.B(7478));
      }
    }

    /// <summary>
    /// B is checked before C, so when both features are missing the thrown error names the Western
    /// feature.
    /// </summary>
    internal static void RequireLicense(CIE features)
    {
      if ((features & CIE.B) != 0)
      {
        RequireFeature(ImGearLicenseFeature.Ocr, LIE.B(7513));
      }
      if ((features & CIE.C) != 0)
      {
        RequireFeature(ImGearLicenseFeature.AsianOcr, LIE.B(7552));
      }
    }

    /// <summary>
    /// Records one use of the Ocr feature. Because of the early return, a value with both B and C
    /// set is counted once, and a C-only value is also counted against Ocr.
    /// </summary>
    internal static void UseLicense(CIE features)
    {
      if ((features & CIE.B) != 0)
      {
        ImGearLicense.N(ImGearLicenseFeature.Ocr, 1);
        return;
      }
      if ((features & CIE.C) != 0)
      {
        ImGearLicense.N(ImGearLicenseFeature.Ocr, 1);
      }
    }

    /// <summary>
    /// Passes when either feature is licensed. Both lookups run before the test.
    /// </summary>
    internal static void RequireAnyOcrLicense()
    {
      bool isWesternLicensed = IsFeatureLicensed(ImGearLicenseFeature.Ocr);
      bool isAsianLicensed = IsFeatureLicensed(ImGearLicenseFeature.AsianOcr);
      if (!isWesternLicensed && !isAsianLicensed)
      {
        ImGearException.ThrowError(ImGearErrorCodes.ERR_NOT_LICENSED, LIE.B(7587));
      }
    }

    /// <summary>
    /// Translates the public enum to the core license feature. Any unlisted value returns false
    /// instead of throwing.
    /// </summary>
    internal static bool IsRecFeatureLicensed(ImGearRecLicenseFeature feature)
    {
      switch (feature)
      {
        case ImGearRecLicenseFeature.Ocr:
          return IsFeatureLicensed(ImGearLicenseFeature.Ocr);
        case ImGearRecLicenseFeature.FormattedOutput:
          return IsFeatureLicensed(ImGearLicenseFeature.FormattedOutput);
        case ImGearRecLicenseFeature.AsianOcr:
          return IsFeatureLicensed(ImGearLicenseFeature.AsianOcr);
        default:
          return false;
      }
    }
  }
}
