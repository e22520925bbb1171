/*
 * Writes one scan profile's settings into a named section through _config, one key per setting,
 * each key ending in the profile's index. The method walks the profile's properties in a fixed
 * sequence. For each one it calls an extension helper on _config with the section name, the
 * suffixed key, the matching value from _defaultScanProfile and the profile's own value. Some
 * values are cast to int before being passed, and the five comment keys and the two file-path keys
 * use the multi-line and path variants of the helper. _config and _defaultScanProfile are instance
 * state of the partial IniSerialiser class, read but not reassigned here.
 */
using PriraTor.Configuration.Models;
using PriraTor.Settings.Constants.IniFile;
using PriraTor.Settings.Extensions;
using PriraTor.Settings.Serialisers.Abstractions;
using PriraTor.Settings.Serialisers.Dtos;

namespace PriraTor.Settings.Serialisers.IniSerialisers
{
    public partial class IniSerialiser
    {
        #region Save in New format

        /// <summary>
        /// Saves the settings of this profile/scanner combination into the settings file.
        /// Only settings that are different from their original values (on creation) are saved.
        /// </summary>
        internal SerialiseResult Serialise(ScanProfileConfiguration profile, int index, string section_name)
        {
            // The result is created before any key is handed over and returned after the last one.
            // None of the helper calls below receive it or write to it.
            var result = new SerialiseResult();

            // The index is turned into text once and appended to every key, so several profiles
            // can share one section without their keys colliding. With index 2 the first key
            // becomes "AutoAppend2", and with index 0 it becomes "AutoAppend0". Two profiles
            // serialised with the same section_name and the same index produce exactly the same
            // key strings.
            var v = index.ToString();

            // Every call has the same shape: section, suffixed key, the value from
            // _defaultScanProfile, then the value from profile. Swapping the last two arguments
            // would give the helper the profile's value as the baseline. No call here catches
            // exceptions. If one throws, the keys after it are never handed over and the exception
            // reaches the caller, while the keys before it stay as the helper left them.
            _config.SaveChangedSetting(section_name, "AutoAppend" + v, _defaultScanProfile.AutoAppend,
                profile.AutoAppend);
            _config.SaveChangedSetting(section_name, "AutoBrightness" + v, _defaultScanProfile.AutoBrightness,
                profile.AutoBrightness);
            _config.SaveChangedSetting(section_name, "AutoDiscardBlankPages" + v,
                _defaultScanProfile.AutoDiscardBlankPages, profile.AutoDiscardBlankPages);
            _config.SaveChangedSetting(section_name, "AutomaticRotate" + v, _defaultScanProfile.AutomaticRotate,
                profile.AutomaticRotate);
            _config.SaveChangedSetting(section_name, "AutoSenseMedium" + v, _defaultScanProfile.AutoSenseMedium,
                profile.AutoSenseMedium);
            _config.SaveChangedSetting(section_name, "Brightness" + v, _defaultScanProfile.Brightness,
                profile.Brightness);
            _config.SaveChangedSetting(section_name, "CloseTwainAfterScan" + v,
                _defaultScanProfile.CloseTwainAfterScan, profile.CloseTwainAfterScan);
            _config.SaveChangedSetting(section_name, "Contrast" + v, _defaultScanProfile.Contrast, profile.Contrast);
            // The four Custom* values (height, width, X and Y) are passed as separate keys.
            // Nothing here checks them against each other or against PaperSize, so they can differ
            // from their defaults independently.
            _config.SaveChangedSetting(section_name, "CustomHeight" + v, _defaultScanProfile.CustomHeight,
                profile.CustomHeight);
            _config.SaveChangedSetting(section_name, "CustomWidth" + v, _defaultScanProfile.CustomWidth,
                profile.CustomWidth);
            _config.SaveChangedSetting(section_name, "CustomX" + v, _defaultScanProfile.CustomX, profile.CustomX);
            _config.SaveChangedSetting(section_name, "CustomY" + v, _defaultScanProfile.CustomY, profile.CustomY);
            _config.SaveChangedSetting(section_name, "Density" + v, _defaultScanProfile.Density, profile.Density);
            _config.SaveChangedSetting(section_name, "DisplayImagesForHighSpeedQA" + v,
                _defaultScanProfile.DisplayImagesForHighSpeedQA, profile.DisplayImagesForHighSpeedQA);
            _config.SaveChangedSetting(section_name, "DisplayScanCount" + v, _defaultScanProfile.DisplayScanCount,
                profile.DisplayScanCount);
            _config.SaveChangedSetting(section_name, "DisplayScanFormIfUsingJobButtons" + v,
                _defaultScanProfile.DisplayScanFormIfUsingJobButtons, profile.DisplayScanFormIfUsingJobButtons);
            _config.SaveChangedSetting(section_name, "DoubleFeedDetectionLength" + v,
                _defaultScanProfile.DoubleFeedDetectionLength, profile.DoubleFeedDetectionLength);
            // These values are cast to int before being passed, so the helper receives an int
            // rather than the property's own type. If the property is an enum, the number handed
            // over is the member's underlying value: a member worth 2 arrives as 2, not as its
            // name. Renumbering such members changes which number a given setting produces.
            _config.SaveChangedSetting(section_name, "DoubleFeedDetectionSensitivity" + v,
                (int)_defaultScanProfile.DoubleFeedDetectionSensitivity,
                (int)profile.DoubleFeedDetectionSensitivity);
            _config.SaveChangedSetting(section_name, "DoubleFeedDetectionType" + v,
                (int)_defaultScanProfile.DoubleFeedDetectionType, (int)profile.DoubleFeedDetectionType);
            _config.SaveChangedSetting(section_name, "Dropout" + v, _defaultScanProfile.Dropout, profile.Dropout);
            _config.SaveChangedSetting(section_name, "DuplexFlipRearPage" + v,
                _defaultScanProfile.DuplexFlipRearPage, profile.DuplexFlipRearPage);
            // The string literal, not the property name, defines the key. Here
            // "EnableJpegTransferModeInScannerDriver" carries EnableJpegTransferScanMode, so
            // renaming the property needs no change to the key. Editing the literal means later
            // saves no longer write under the earlier key.
            _config.SaveChangedSetting(section_name, "EnableJpegTransferModeInScannerDriver" + v,
                _defaultScanProfile.EnableJpegTransferScanMode,
                profile.EnableJpegTransferScanMode);
            _config.SaveChangedSetting(section_name, "EnableMicr" + v, _defaultScanProfile.EnableMicr,
                profile.EnableMicr);
            _config.SaveChangedSetting(section_name, "FujitsuAutoColourSensitivity" + v,
                _defaultScanProfile.FujitsuAutoColourSensitivity, profile.FujitsuAutoColourSensitivity);
            _config.SaveChangedSetting(section_name, "HalfTones" + v, _defaultScanProfile.HalfTones,
                profile.HalfTones);
            _config.SaveChangedSetting(section_name, "ImprinterString" + v, _defaultScanProfile.ImprinterString,
                profile.ImprinterString);
            _config.SaveChangedSetting(section_name, "ImprinterVerticalOffset" + v,
                _defaultScanProfile.ImprinterVerticalOffset, profile.ImprinterVerticalOffset);
            _config.SaveChangedSetting(section_name, "IsisConnectionName" + v, _defaultScanProfile.IsisConnectionName,
                profile.IsisConnectionName);
            _config.SaveChangedSetting(section_name, "IsisCustomTags" + v, _defaultScanProfile.IsisCustomTags,
                profile.IsisCustomTags);
            // Every key ending in "Comments" in this method goes through the multi-line variant of
            // the helper, while its companion value, such as IsisCustomTags just above, goes
            // through the plain one. A new comment key should follow the same pairing.
            _config.SaveChangedMultiLineSetting(section_name, "IsisCustomTagsComments" + v,
                _defaultScanProfile.IsisCustomTagsComments, profile.IsisCustomTagsComments);
            // Only IsisIniFilePath and TwainIniFilePath use the path variant of the helper. Note
            // that the key text "IsisIniFilePath" differs from the property IsisIniPath that
            // supplies the value.
            _config.SaveChangedPathSetting(section_name, "IsisIniFilePath" + v, _defaultScanProfile.IsisIniPath,
                profile.IsisIniPath);
            _config.SaveChangedSetting(section_name, "IsisIniSettings" + v, _defaultScanProfile.IsisIniSettings,
                profile.IsisIniSettings);
            // The key here is "IsisIniFileSettingsComments" while the property is
            // IsisIniSettingsComments; the literal is what ends up as the key.
            _config.SaveChangedMultiLineSetting(section_name, "IsisIniFileSettingsComments" + v,
                _defaultScanProfile.IsisIniSettingsComments, profile.IsisIniSettingsComments);
            _config.SaveChangedSetting(section_name, "IsisScannerSpeed" + v, _defaultScanProfile.IsisScannerSpeed,
                profile.IsisScannerSpeed);
            // The calls are not strictly alphabetical: the Canon keys sit between the ISIS and
            // Kodak groups. No call reads anything produced by another, so a new key can be
            // inserted anywhere in the sequence without changing the arguments of the others.
            _config.SaveChangedSetting(section_name, "CanonAutoColourProportion" + v,
                _defaultScanProfile.CanonAutoColourProportion, profile.CanonAutoColourProportion);
            _config.SaveChangedSetting(section_name, "CanonAutoColourSaturationLevel" + v,
                _defaultScanProfile.CanonAutoColourSaturationLevel, profile.CanonAutoColourSaturationLevel);
            _config.SaveChangedSetting(section_name, "CanonBackgroundSmoothing" + v,
                _defaultScanProfile.CanonBackgroundSmoothing, profile.CanonBackgroundSmoothing);
            // Kodak values are a mix: some, such as this amount, are passed in their own type,
            // while others, such as KodakAutoColourContent below, are cast to int. Check the
            // property's type before copying a neighbouring call as a template.
            _config.SaveChangedSetting(section_name, "KodakAutoColourAmount" + v,
                _defaultScanProfile.KodakAutoColourAmount, profile.KodakAutoColourAmount);
            _config.SaveChangedSetting(section_name, "KodakAutoColourContent" + v,
                (int)_defaultScanProfile.KodakAutoColourContent, (int)profile.KodakAutoColourContent);
            _config.SaveChangedSetting(section_name, "KodakAutoColourThreshold" + v,
                _defaultScanProfile.KodakAutoColourThreshold, profile.KodakAutoColourThreshold);
            _config.SaveChangedSetting(section_name, "KodakBkgdSmoothingAggressiveness" + v,
                _defaultScanProfile.KodakBkgdSmoothingAggressiveness, profile.KodakBkgdSmoothingAggressiveness);
            _config.SaveChangedSetting(section_name, "KodakBkgdSmoothingMode" + v,
                (int)_defaultScanProfile.KodakBkgdSmoothingMode, (int)profile.KodakBkgdSmoothingMode);
            _config.SaveChangedSetting(section_name, "KodakForegroundBoldnessAggressiveness" + v,
                _defaultScanProfile.KodakForegroundBoldnessAggressiveness,
                profile.KodakForegroundBoldnessAggressiveness);
            _config.SaveChangedSetting(section_name, "KodakForegroundBoldnessMode" + v,
                (int)_defaultScanProfile.KodakForegroundBoldnessMode, (int)profile.KodakForegroundBoldnessMode);
            _config.SaveChangedSetting(section_name, "KodakDocumentType" + v,
                (int)_defaultScanProfile.KodakDocumentType, (int)profile.KodakDocumentType);
            _config.SaveChangedSetting(section_name, "KodakFeederMode" + v, (int)_defaultScanProfile.KodakFeederMode,
                (int)profile.KodakFeederMode);
            _config.SaveChangedSetting(section_name, "KodakIntelligentDocumentProtectionLevel" + v,
                (int)_defaultScanProfile.KodakIntelligentDocumentProtectionLevel,
                (int)profile.KodakIntelligentDocumentProtectionLevel);
            _config.SaveChangedSetting(section_name, "KodakMultifeedResponse" + v,
                (int)_defaultScanProfile.KodakMultifeedResponse, (int)profile.KodakMultifeedResponse);
            // KodakOrthogonalRotation is passed uncast, unlike the Kodak response and mode values
            // around it.
            _config.SaveChangedSetting(section_name, "KodakOrthogonalRotation" + v,
                _defaultScanProfile.KodakOrthogonalRotation, profile.KodakOrthogonalRotation);
            _config.SaveChangedSetting(section_name, "KodakPaperJamResponse" + v,
                (int)_defaultScanProfile.KodakPaperJamResponse, (int)profile.KodakPaperJamResponse);
            _config.SaveChangedSetting(section_name, "KodakPaperSource" + v, (int)_defaultScanProfile.KodakPaperSource,
                (int)profile.KodakPaperSource);
            _config.SaveChangedSetting(section_name, "KodakTransportTimeoutResponse" + v,
                (int)_defaultScanProfile.KodakTransportTimeoutResponse, (int)profile.KodakTransportTimeoutResponse);
            _config.SaveChangedSetting(section_name, "KodakColourBrightnessMode" + v,
                (int)_defaultScanProfile.KodakColourBrightnessMode, (int)profile.KodakColourBrightnessMode);
            _config.SaveChangedSetting(section_name, "KodakColourBalanceMode" + v,
                (int)_defaultScanProfile.KodakColourBalanceMode, (int)profile.KodakColourBalanceMode);
            _config.SaveChangedSetting(section_name, "KodakColourBalanceAutomaticAggressiveness" + v,
                _defaultScanProfile.KodakColourBalanceAutomaticAggressiveness,
                profile.KodakColourBalanceAutomaticAggressiveness);
            _config.SaveChangedSetting(section_name, "KodakSharpen" + v, (int)_defaultScanProfile.KodakSharpen,
                (int)profile.KodakSharpen);
            // The three KodakBlankPage* values are passed without a cast, unlike KodakSharpen just
            // above.
            _config.SaveChangedSetting(section_name, "KodakBlankPageMode" + v,
                _defaultScanProfile.KodakBlankPageMode,
                profile.KodakBlankPageMode);
            _config.SaveChangedSetting(section_name, "KodakBlankPageCompressedSize" + v,
                _defaultScanProfile.KodakBlankPageCompressedSize,
                profile.KodakBlankPageCompressedSize);
            _config.SaveChangedSetting(section_name, "KodakBlankPageContentPercent" + v,
                _defaultScanProfile.KodakBlankPageContentPercent,
                profile.KodakBlankPageContentPercent);
            _config.SaveChangedSetting(section_name, "KodakStreakRemoval" + v, _defaultScanProfile.KodakStreakRemoval,
                profile.KodakStreakRemoval);
            _config.SaveChangedSetting(section_name, "KodakStreakRemovalAggressiveness" + v,
                _defaultScanProfile.KodakStreakRemovalAggressiveness, profile.KodakStreakRemovalAggressiveness);
            // LastDensity is handed over under its own key, separate from the Density key above,
            // so the two are stored independently for the same index.
            _config.SaveChangedSetting(section_name, "LastDensity" + v, _defaultScanProfile.LastDensity,
                profile.LastDensity);
            _config.SaveChangedSetting(section_name, "NoiseFilter" + v, (int)_defaultScanProfile.NoiseFilter,
                (int)profile.NoiseFilter);
            // PaperSize is passed uncast, while PunchHoleRemovalMode on the next call is cast to
            // int.
            _config.SaveChangedSetting(section_name, "PaperSize" + v, _defaultScanProfile.PaperSize,
                profile.PaperSize);
            _config.SaveChangedSetting(section_name, "PunchHoleRemovalMode" + v,
                (int)_defaultScanProfile.PunchHoleRemovalMode, (int)profile.PunchHoleRemovalMode);
            _config.SaveChangedSetting(section_name, "QAEveryNthImage" + v, _defaultScanProfile.QAEveryNthImage,
                profile.QAEveryNthImage);
            _config.SaveChangedSetting(section_name, "ScanDelaySeconds" + v, _defaultScanProfile.ScanDelaySeconds,
                profile.ScanDelaySeconds);
            // The Scanner value goes under a key suffixed by the index like every other, so each
            // profile in a section keeps its own scanner entry.
            _config.SaveChangedSetting(section_name, "Scanner" + v, _defaultScanProfile.Scanner, profile.Scanner);
            // ScannerDriverType is cast to int like the other cast values, so the helper receives
            // a number here as well.
            _config.SaveChangedSetting(section_name, "ScannerDriverType" + v,
                (int)_defaultScanProfile.ScannerDriverType,
                (int)profile.ScannerDriverType);
            // The nine ScannerHas* values are serialised like ordinary settings, each under its
            // own suffixed key, and are compared against _defaultScanProfile in the same way.
            _config.SaveChangedSetting(section_name, "ScannerHasADF" + v, _defaultScanProfile.ScannerHasADF,
                profile.ScannerHasADF);
            _config.SaveChangedSetting(section_name, "ScannerHasAutoColour" + v,
                _defaultScanProfile.ScannerHasAutoColour, profile.ScannerHasAutoColour);
            _config.SaveChangedSetting(section_name, "ScannerHasBrightness" + v,
                _defaultScanProfile.ScannerHasBrightness, profile.ScannerHasBrightness);
            _config.SaveChangedSetting(section_name, "ScannerHasColour" + v, _defaultScanProfile.ScannerHasColour,
                profile.ScannerHasColour);
            _config.SaveChangedSetting(section_name, "ScannerHasContrast" + v, _defaultScanProfile.ScannerHasContrast,
                profile.ScannerHasContrast);
            _config.SaveChangedSetting(section_name, "ScannerHasDuplex" + v, _defaultScanProfile.ScannerHasDuplex,
                profile.ScannerHasDuplex);
            _config.SaveChangedSetting(section_name, "ScannerHasHalfTones" + v, _defaultScanProfile.ScannerHasHalfTones,
                profile.ScannerHasHalfTones);
            _config.SaveChangedSetting(section_name, "ScannerHasManualDuplex" + v,
                _defaultScanProfile.ScannerHasManualDuplex, profile.ScannerHasManualDuplex);
            _config.SaveChangedSetting(section_name, "ScannerHasThreshold" + v, _defaultScanProfile.ScannerHasThreshold,
                profile.ScannerHasThreshold);
            _config.SaveChangedSetting(section_name, "ScannerJpegQualityFactor" + v,
                _defaultScanProfile.ScannerJpegQualityFactor, profile.ScannerJpegQualityFactor);
            _config.SaveChangedSetting(section_name, "ScannerTransportTimeoutSeconds" + v,
                _defaultScanProfile.ScannerTransportTimeoutSeconds, profile.ScannerTransportTimeoutSeconds);
            _config.SaveChangedSetting(section_name, "Threshold" + v, _defaultScanProfile.Threshold,
                profile.Threshold);
            // TwainCustomCapabilities and TwainCustomDataSettings use the plain helper, while
            // their companion comment keys just below use the multi-line one, matching the ISIS
            // pairs above.
            _config.SaveChangedSetting(section_name, "TwainCustomCapabilities" + v,
                _defaultScanProfile.TwainCustomCapabilities, profile.TwainCustomCapabilities);
            // The key "TwainCustomCapsComments" is shorter than the property name
            // TwainCustomCapsComments suggests only in the word "Caps". Key and property match
            // here, unlike the "...FileSettingsComments" keys.
            _config.SaveChangedMultiLineSetting(section_name, "TwainCustomCapsComments" + v,
                _defaultScanProfile.TwainCustomCapsComments, profile.TwainCustomCapsComments);
            _config.SaveChangedMultiLineSetting(section_name, "TwainCustomDataComments" + v,
                _defaultScanProfile.TwainCustomDataComments, profile.TwainCustomDataComments);
            _config.SaveChangedSetting(section_name, "TwainCustomDataSettings" + v,
                _defaultScanProfile.TwainCustomDataSettings,
                profile.TwainCustomDataSettings);
            // TwainDsmVersion is cast to int, so the helper receives a number rather than the
            // property's own type.
            _config.SaveChangedSetting(section_name, "TwainDsmVersion" + v, (int)_defaultScanProfile.TwainDsmVersion,
                (int)profile.TwainDsmVersion);
            // The second of the two path-variant calls; the key "TwainIniFilePath" again differs
            // from the property TwainIniPath.
            _config.SaveChangedPathSetting(section_name, "TwainIniFilePath" + v, _defaultScanProfile.TwainIniPath,
                profile.TwainIniPath);
            _config.SaveChangedSetting(section_name, "TwainIniSettings" + v, _defaultScanProfile.TwainIniSettings,
                profile.TwainIniSettings);
            _config.SaveChangedMultiLineSetting(section_name, "TwainIniFileSettingsComments" + v,
                _defaultScanProfile.TwainIniSettingsComments, profile.TwainIniSettingsComments);
            // UseADF sits apart from ScannerHasADF above: the two are separate keys and are passed
            // independently.
            _config.SaveChangedSetting(section_name, "UseADF" + v, _defaultScanProfile.UseADF, profile.UseADF);
            // UseColour is cast to int, unlike most of the Use* values that follow, which are
            // passed in their own type.
            _config.SaveChangedSetting(section_name, "UseColour" + v, (int)_defaultScanProfile.UseColour,
                (int)profile.UseColour);
            _config.SaveChangedSetting(section_name, "UseCustomScannerSettings" + v,
                _defaultScanProfile.UseCustomScannerSettings, profile.UseCustomScannerSettings);
            _config.SaveChangedSetting(section_name, "UseDuplex" + v, _defaultScanProfile.UseDuplex,
                profile.UseDuplex);
            _config.SaveChangedSetting(section_name, "UseEnhancementProfile" + v,
                _defaultScanProfile.UseEnhancementProfile, profile.UseEnhancementProfile);
            _config.SaveChangedSetting(section_name, "UseFastQARendering" + v, _defaultScanProfile.UseFastQARendering,
                profile.UseFastQARendering);
            _config.SaveChangedSetting(section_name, "UseImprinter" + v, _defaultScanProfile.UseImprinter,
                profile.UseImprinter);
            // The key spells "ISIS" in capitals, as the property does; the literal is what becomes
            // the key regardless of the casing used in other keys.
            _config.SaveChangedSetting(section_name, "UseISISNetworkServer" + v,
                _defaultScanProfile.UseISISNetworkServer, profile.UseISISNetworkServer);
            _config.SaveChangedSetting(section_name, "UseLandscape" + v, _defaultScanProfile.UseLandscape,
                profile.UseLandscape);
            _config.SaveChangedSetting(section_name, "UseManualDuplex" + v, _defaultScanProfile.UseManualDuplex,
                profile.UseManualDuplex);
            _config.SaveChangedSetting(section_name, "UseScannerDeskew" + v, _defaultScanProfile.UseScannerDeskew,
                profile.UseScannerDeskew);
            _config.SaveChangedSetting(section_name, "UseScannerDynamicThreshold" + v,
                _defaultScanProfile.UseScannerDynamicThreshold, profile.UseScannerDynamicThreshold);
            _config.SaveChangedSetting(section_name, "UseScannerNegateImage" + v,
                _defaultScanProfile.UseScannerNegateImage,
                profile.UseScannerNegateImage);
            _config.SaveChangedSetting(section_name, "UseScannerScanAhead" + v, _defaultScanProfile.UseScannerScanAhead,
                profile.UseScannerScanAhead);
            _config.SaveChangedSetting(section_name, "UseScannerTransportTimeout" + v,
                _defaultScanProfile.UseScannerTransportTimeout, profile.UseScannerTransportTimeout);
            _config.SaveChangedSetting(section_name, "UseTWAINMemoryTransferMode" + v,
                _defaultScanProfile.UseTWAINMemoryTransferMode, profile.UseTWAINMemoryTransferMode);
            // The key literal "UseTWAINSettings" has a different casing from the property
            // UseTwainSettings. Changing either one does not change the other.
            _config.SaveChangedSetting(section_name, "UseTWAINSettings" + v, _defaultScanProfile.UseTwainSettings,
                profile.UseTwainSettings);
            // Last key in the sequence. A new setting needs its own call here with the same "+ v"
            // suffix, so that its key stays separate for each profile index in a shared section.
            _config.SaveChangedSetting(section_name, "VendorProfileId" + v, _defaultScanProfile.VendorProfileId,
                profile.VendorProfileId);

            return result;
        }

        #endregion
    }
}
