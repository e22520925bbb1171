/*
 * Reads, upgrades, deletes and writes the scan profiles stored as indexed keys inside one section
 * of the INI configuration held in _config. Each profile setting is stored under a fixed setting
 * name followed by the profile's zero-based index, so profile 2's brightness is kept as
 * Brightness2. Deserialise fills a profile from those keys and falls back to _defaultScanProfile
 * for any value it can't find. When the parent meta section reports that the file came from an
 * older build, Deserialise then passes the profile to UpgradeSettings. Serialise writes a whole
 * list back in three steps: it calls RemoveScanProfile for indexes beyond the new count, rewrites
 * the semicolon-separated names list, then writes each profile by its position. The result objects
 * from each step are merged into a single result returned to the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PriraTor.Configuration.Models;
using Microsoft.Extensions.Logging;

namespace PriraTor.Settings.Serialisers.IniSerialisers
{
    public partial class IniSerialiser
    {
        /// <summary>
        /// Deserialises the specified configuration into a <see cref="ScanProfileConfiguration"/> using default values from <see cref="_defaultScanProfile"/> where a value can't be found
        /// </summary>
        /// <param name="profile">The <see cref="ScanProfileConfiguration"/> to set the values for</param>
        /// <param name="index">The index of the profile to decipher</param>
        /// <param name="section_name">The section in the settings to decipher the values from</param>
        /// <param name="parent_meta">The parent meta section of the settings being deciphered</param>
        /// <returns>A <see cref="DeserialiseResult"/> object indicating success and containing any possible error messages.</returns>
        internal DeserialiseResult Deserialise(ScanProfileConfiguration profile, int index, string section_name, PrimaryMetaSettings parent_meta)
        {
            // The reads below add nothing to this result. It only gains messages through the
            // upgrade step merged at the end.
            var result = new DeserialiseResult();
            // The index is converted once and appended to every key, so all reads for this profile
            // use the same index. For example, index 3 turns the setting name AutoAppend into the
            // key AutoAppend3.
            string section_index = index.ToString();
            // Each line reads one key and passes the matching property of _defaultScanProfile as
            // the fallback. A profile whose keys are not in the file at all therefore ends up
            // holding the default profile's values, field by field.
            profile.AutoAppend = _config.GetSetting<bool>(section_name, "AutoAppend" + section_index, _defaultScanProfile.AutoAppend);
            profile.AutoBrightness = _config.GetSetting<bool>(section_name, "AutoBrightness" + section_index, _defaultScanProfile.AutoBrightness);
            profile.AutoDiscardBlankPages = _config.GetSetting<bool>(section_name, "AutoDiscardBlankPages" + section_index, _defaultScanProfile.AutoDiscardBlankPages);
            profile.AutomaticRotate = _config.GetSetting<bool>(section_name, "AutomaticRotate" + section_index, _defaultScanProfile.AutomaticRotate);
            profile.AutoSenseMedium = _config.GetSetting<bool>(section_name, "AutoSenseMedium" + section_index, _defaultScanProfile.AutoSenseMedium);
            profile.Brightness = _config.GetSetting<int>(section_name, "Brightness" + section_index, _defaultScanProfile.Brightness);
            profile.CloseTwainAfterScan = _config.GetSetting<bool>(section_name, "CloseTwainAfterScan" + section_index, _defaultScanProfile.CloseTwainAfterScan);
            profile.Contrast = _config.GetSetting<int>(section_name, "Contrast" + section_index, _defaultScanProfile.Contrast);
            profile.CustomHeight = _config.GetSetting<int>(section_name, "CustomHeight" + section_index, _defaultScanProfile.CustomHeight);
            profile.CustomWidth = _config.GetSetting<int>(section_name, "CustomWidth" + section_index, _defaultScanProfile.CustomWidth);
            profile.CustomX = _config.GetSetting<int>(section_name, "CustomX" + section_index, _defaultScanProfile.CustomX);
            profile.CustomY = _config.GetSetting<int>(section_name, "CustomY" + section_index, _defaultScanProfile.CustomY);
            profile.Density = _config.GetSetting<int>(section_name, "Density" + section_index, _defaultScanProfile.Density);
            profile.DisplayImagesForHighSpeedQA = _config.GetSetting<bool>(section_name, "DisplayImagesForHighSpeedQA" + section_index, _defaultScanProfile.DisplayImagesForHighSpeedQA);
            profile.DisplayScanCount = _config.GetSetting<bool>(section_name, "DisplayScanCount" + section_index, _defaultScanProfile.DisplayScanCount);
            profile.DisplayScanFormIfUsingJobButtons = _config.GetSetting<bool>(section_name, "DisplayScanFormIfUsingJobButtons" + section_index, _defaultScanProfile.DisplayScanFormIfUsingJobButtons);
            // There is no type argument here, so the GetSetting overload is chosen from the type
            // of the default value passed.
            profile.DoubleFeedDetectionLength = _config.GetSetting(section_name, "DoubleFeedDetectionLength" + section_index, _defaultScanProfile.DoubleFeedDetectionLength);
            // Enum settings are stored as their integer values. The default is cast to int for the
            // lookup and the result is cast back. The cast does not check that the integer is a
            // defined member, so an out-of-range number in the file becomes an unnamed enum value,
            // not the default.
            profile.DoubleFeedDetectionSensitivity = (DoubleFeedDetectionSensitivities)_config.GetSetting<int>(section_name, "DoubleFeedDetectionSensitivity" + section_index, (int)_defaultScanProfile.DoubleFeedDetectionSensitivity);
            profile.DoubleFeedDetectionType = (DoubleFeedDetectionTypes)_config.GetSetting<int>(section_name, "DoubleFeedDetectionType" + section_index, (int)_defaultScanProfile.DoubleFeedDetectionType);
            profile.Dropout = _config.GetSetting<int>(section_name, "Dropout" + section_index, _defaultScanProfile.Dropout);
            profile.DuplexFlipRearPage = _config.GetSetting<bool>(section_name, "DuplexFlipRearPage" + section_index, _defaultScanProfile.DuplexFlipRearPage);
            // Here the key name differs from the property name, so searching for the property name
            // will not find where the value is stored. RemoveScanProfile deletes the same key
            // name.
            profile.EnableJpegTransferScanMode = _config.GetSetting(section_name, "EnableJpegTransferModeInScannerDriver" + section_index, _defaultScanProfile.EnableJpegTransferScanMode);
            profile.EnableMicr = _config.GetSetting<bool>(section_name, "EnableMicr" + section_index, _defaultScanProfile.EnableMicr);
            profile.FujitsuAutoColourSensitivity = _config.GetSetting<int>(section_name, "FujitsuAutoColourSensitivity" + section_index, _defaultScanProfile.FujitsuAutoColourSensitivity);
            // An empty halftone name read here is replaced with the default name by the build 4042
            // upgrade step.
            profile.HalfTones = _config.GetSetting(section_name, "HalfTones" + section_index, _defaultScanProfile.HalfTones);
            profile.ImprinterString = _config.GetSetting(section_name, "ImprinterString" + section_index, _defaultScanProfile.ImprinterString);
            profile.ImprinterVerticalOffset = _config.GetSetting<int>(section_name, "ImprinterVerticalOffset" + section_index, _defaultScanProfile.ImprinterVerticalOffset);
            profile.IsisConnectionName = _config.GetSetting(section_name, "IsisConnectionName" + section_index, _defaultScanProfile.IsisConnectionName);
            // The cast to IList<string> steers the call to the list overload of GetSetting. The
            // other list-valued settings below use the same cast.
            profile.IsisCustomTags = _config.GetSetting(section_name, "IsisCustomTags" + section_index, (IList<string>)_defaultScanProfile.IsisCustomTags);
            // Comment blocks are read through GetMultiLineSetting, not GetSetting, under a key
            // separate from the list they accompany, which was read on the line above.
            profile.IsisCustomTagsComments = _config.GetMultiLineSetting(section_name, "IsisCustomTagsComments" + section_index, _defaultScanProfile.IsisCustomTagsComments);
            // Paths are read through GetPathSetting, which also receives _logger. The key ends in
            // FilePath while the property ends in Path.
            profile.IsisIniPath = _config.GetPathSetting(section_name, "IsisIniFilePath"+section_index, _defaultScanProfile.IsisIniPath, _logger);
            profile.IsisIniSettings = _config.GetSetting(section_name, "IsisIniSettings" + section_index, (IList<string>)_defaultScanProfile.IsisIniSettings);
            profile.IsisIniSettingsComments = _config.GetMultiLineSetting(section_name, "IsisIniFileSettingsComments" + section_index, _defaultScanProfile.IsisIniSettingsComments);
            profile.IsisScannerSpeed = _config.GetSetting<int>(section_name, "IsisScannerSpeed" + section_index, _defaultScanProfile.IsisScannerSpeed);
            profile.CanonAutoColourProportion = _config.GetSetting<int>(section_name, "CanonAutoColourProportion" + section_index, _defaultScanProfile.CanonAutoColourProportion);
            profile.CanonAutoColourSaturationLevel = _config.GetSetting<int>(section_name, "CanonAutoColourSaturationLevel" + section_index, _defaultScanProfile.CanonAutoColourSaturationLevel);
            profile.CanonBackgroundSmoothing = _config.GetSetting<int>(section_name, "CanonBackgroundSmoothing" + section_index, _defaultScanProfile.CanonBackgroundSmoothing);
            profile.KodakAutoColourAmount = _config.GetSetting<int>(section_name, "KodakAutoColourAmount" + section_index, _defaultScanProfile.KodakAutoColourAmount);
            profile.KodakAutoColourContent = (KodakAutoColourSensitivities)_config.GetSetting<int>(section_name, "KodakAutoColourContent"+section_index, (int)_defaultScanProfile.KodakAutoColourContent);
            profile.KodakAutoColourThreshold = _config.GetSetting<int>(section_name, "KodakAutoColourThreshold"+section_index, _defaultScanProfile.KodakAutoColourThreshold);
            profile.KodakBkgdSmoothingAggressiveness = _config.GetSetting<int>(section_name, "KodakBkgdSmoothingAggressiveness" + section_index, _defaultScanProfile.KodakBkgdSmoothingAggressiveness);
            profile.KodakBkgdSmoothingMode = (KodakBkgdSmoothingModes)_config.GetSetting<int>(section_name, "KodakBkgdSmoothingMode"+section_index, (int)_defaultScanProfile.KodakBkgdSmoothingMode);
            profile.KodakForegroundBoldnessAggressiveness = _config.GetSetting<int>(section_name, "KodakForegroundBoldnessAggressiveness" + section_index, _defaultScanProfile.KodakForegroundBoldnessAggressiveness);
            profile.KodakForegroundBoldnessMode = (KodakForegroundBoldnessModes)_config.GetSetting<int>(section_name, "KodakForegroundBoldnessMode"+section_index, (int)_defaultScanProfile.KodakForegroundBoldnessMode);
            // The document type read here may be replaced with BestQuality by the build 5019
            // upgrade step.
            profile.KodakDocumentType = (KodakDocumentTypes)_config.GetSetting<int>(section_name, "KodakDocumentType"+section_index, (int)_defaultScanProfile.KodakDocumentType);
            profile.KodakFeederMode = (KodakFeederModes)_config.GetSetting<int>(section_name, "KodakFeederMode" + section_index, (int)_defaultScanProfile.KodakFeederMode);
            profile.KodakIntelligentDocumentProtectionLevel = (KodakIntelligentDocumentProtectionLevels)_config.GetSetting<int>(section_name, "KodakIntelligentDocumentProtectionLevel" + section_index, (int)_defaultScanProfile.KodakIntelligentDocumentProtectionLevel);
            profile.KodakMultifeedResponse = (KodakMultifeedResponseTypes)_config.GetSetting<int>(section_name, "KodakMultifeedResponse" + section_index, (int)_defaultScanProfile.KodakMultifeedResponse);
            // For some IScan profiles, the rotation read here is overwritten by the build 5017
            // upgrade step.
            profile.KodakOrthogonalRotation = _config.GetSetting(section_name, "KodakOrthogonalRotation" + section_index, _defaultScanProfile.KodakOrthogonalRotation);
            profile.KodakPaperJamResponse = (KodakPaperJamResponseTypes)_config.GetSetting<int>(section_name, "KodakPaperJamResponse" + section_index, (int)_defaultScanProfile.KodakPaperJamResponse);
            profile.KodakPaperSource = (KodakPaperSources)_config.GetSetting<int>(section_name, "KodakPaperSource"+section_index, (int)_defaultScanProfile.KodakPaperSource);
            profile.KodakTransportTimeoutResponse = (KodakTransportTimeoutResponseTypes)_config.GetSetting<int>(section_name, "KodakTransportTimeoutResponse" + section_index, (int)_defaultScanProfile.KodakTransportTimeoutResponse);
            profile.KodakColourBrightnessMode = (KodakColourBrightnessModes)_config.GetSetting<int>(section_name, "KodakColourBrightnessMode" + section_index, (int)_defaultScanProfile.KodakColourBrightnessMode);
            profile.KodakColourBalanceMode = (KodakColourBalanceModes)_config.GetSetting<int>(section_name, "KodakColourBalanceMode" + section_index, (int)_defaultScanProfile.KodakColourBalanceMode);
            profile.KodakColourBalanceAutomaticAggressiveness = _config.GetSetting<int>(section_name, "KodakColourBalanceAutomaticAggressiveness" + section_index, _defaultScanProfile.KodakColourBalanceAutomaticAggressiveness);
            profile.KodakSharpen = (KodakSharpenModes)_config.GetSetting<int>(section_name, "KodakSharpen" + section_index, (int)_defaultScanProfile.KodakSharpen);
            profile.KodakBlankPageMode = _config.GetSetting(section_name, "KodakBlankPageMode"+section_index, _defaultScanProfile.KodakBlankPageMode);
            profile.KodakBlankPageCompressedSize = _config.GetSetting<int>(section_name, "KodakBlankPageCompressedSize" + section_index, _defaultScanProfile.KodakBlankPageCompressedSize);
            profile.KodakBlankPageContentPercent = _config.GetSetting<int>(section_name, "KodakBlankPageContentPercent" + section_index, _defaultScanProfile.KodakBlankPageContentPercent);
            profile.KodakStreakRemoval = _config.GetSetting<bool>(section_name, "KodakStreakRemoval" + section_index, _defaultScanProfile.KodakStreakRemoval);
            profile.KodakStreakRemovalAggressiveness = _config.GetSetting<int>(section_name, "KodakStreakRemovalAggressiveness" + section_index, _defaultScanProfile.KodakStreakRemovalAggressiveness);
            profile.LastDensity = _config.GetSetting<int>(section_name, "LastDensity" + section_index, _defaultScanProfile.LastDensity);
            // From here on, several enum reads drop the <int> type argument. Because the default
            // is cast to int, the inferred overload is the same integer one.
            profile.NoiseFilter = (NoiseFilterModes)_config.GetSetting(section_name, "NoiseFilter" + section_index, (int)_defaultScanProfile.NoiseFilter);
            // PaperSize falls back to _defaultScanProfile here, but the build 4068 upgrade step
            // reads it again with "A4" as the fallback.
            profile.PaperSize = _config.GetSetting(section_name, "PaperSize" + section_index, _defaultScanProfile.PaperSize);
            profile.PunchHoleRemovalMode = (PunchHoleRemovalModes)_config.GetSetting(section_name, "PunchHoleRemovalMode" + section_index, (int)_defaultScanProfile.PunchHoleRemovalMode);
            profile.QAEveryNthImage = _config.GetSetting(section_name, "QAEveryNthImage" + section_index, _defaultScanProfile.QAEveryNthImage);
            profile.ScanDelaySeconds = _config.GetSetting(section_name, "ScanDelaySeconds" + section_index, _defaultScanProfile.ScanDelaySeconds);
            // Scanner holds the scanner name string. UpgradeSettings later tests its start against
            // two name prefixes in the build 5017 step.
            profile.Scanner = _config.GetSetting(section_name, "Scanner" + section_index, _defaultScanProfile.Scanner);
            // ScannerDriverType must already be set before the upgrade step runs, because that
            // step uses it to decide whether the rotation migration applies.
            profile.ScannerDriverType = (ScannerDriverTypes)_config.GetSetting(section_name, "ScannerDriverType" + section_index, (int)_defaultScanProfile.ScannerDriverType);
            profile.ScannerHasADF = _config.GetSetting(section_name, "ScannerHasADF" + section_index, _defaultScanProfile.ScannerHasADF);
            profile.ScannerHasAutoColour = _config.GetSetting(section_name, "ScannerHasAutoColour" + section_index, _defaultScanProfile.ScannerHasAutoColour);
            profile.ScannerHasBrightness = _config.GetSetting(section_name, "ScannerHasBrightness" + section_index, _defaultScanProfile.ScannerHasBrightness);
            profile.ScannerHasColour = _config.GetSetting(section_name, "ScannerHasColour" + section_index, _defaultScanProfile.ScannerHasColour);
            profile.ScannerHasContrast = _config.GetSetting(section_name, "ScannerHasContrast" + section_index, _defaultScanProfile.ScannerHasContrast);
            profile.ScannerHasDuplex = _config.GetSetting(section_name, "ScannerHasDuplex" + section_index, _defaultScanProfile.ScannerHasDuplex);
            profile.ScannerHasHalfTones = _config.GetSetting(section_name, "ScannerHasHalfTones" + section_index, _defaultScanProfile.ScannerHasHalfTones);
            profile.ScannerHasManualDuplex = _config.GetSetting(section_name, "ScannerHasManualDuplex" + section_index, _defaultScanProfile.ScannerHasManualDuplex);
            profile.ScannerHasThreshold = _config.GetSetting(section_name, "ScannerHasThreshold" + section_index, _defaultScanProfile.ScannerHasThreshold);
            profile.ScannerJpegQualityFactor = _config.GetSetting<int>(section_name, "ScannerJpegQualityFactor" + section_index, _defaultScanProfile.ScannerJpegQualityFactor);
            profile.ScannerTransportTimeoutSeconds = _config.GetSetting<int>(section_name, "ScannerTransportTimeoutSeconds" + section_index, _defaultScanProfile.ScannerTransportTimeoutSeconds);
            profile.Threshold = _config.GetSetting<int>(section_name, "Threshold" + section_index, _defaultScanProfile.Threshold);
            profile.TwainCustomCapabilities = _config.GetSetting(section_name, "TwainCustomCapabilities" + section_index, (IList<string>)_defaultScanProfile.TwainCustomCapabilities);
            profile.TwainCustomCapsComments = _config.GetMultiLineSetting(section_name, "TwainCustomCapsComments" + section_index, _defaultScanProfile.TwainCustomCapsComments);
            profile.TwainCustomDataComments = _config.GetMultiLineSetting(section_name, "TwainCustomDataComments" + section_index, _defaultScanProfile.TwainCustomDataComments);
            profile.TwainCustomDataSettings = _config.GetSetting(section_name, "TwainCustomDataSettings" + section_index, (IList<string>)_defaultScanProfile.TwainCustomDataSettings);
            profile.TwainDsmVersion = (TwainDsmVersions)_config.GetSetting(section_name, "TwainDsmVersion" + section_index, (int)_defaultScanProfile.TwainDsmVersion);
            // These keys follow the same path and comment handling as the ISIS path and settings
            // above, again with the key ending in FilePath.
            profile.TwainIniPath = _config.GetPathSetting(section_name, "TwainIniFilePath"+section_index, _defaultScanProfile.TwainIniPath, _logger);
            profile.TwainIniSettings = _config.GetSetting(section_name, "TwainIniSettings" +section_index, (IList<string>)_defaultScanProfile.TwainIniSettings);
            profile.TwainIniSettingsComments = _config.GetMultiLineSetting(section_name, "TwainIniFileSettingsComments" +section_index, _defaultScanProfile.TwainIniSettingsComments);
            profile.UseADF = _config.GetSetting(section_name, "UseADF" + section_index, _defaultScanProfile.UseADF);
            profile.UseColour = (ScanColourModes)_config.GetSetting(section_name, "UseColour" + section_index, (int)_defaultScanProfile.UseColour);
            profile.UseCustomScannerSettings = _config.GetSetting(section_name, "UseCustomScannerSettings" + section_index, _defaultScanProfile.UseCustomScannerSettings);
            profile.UseDuplex = _config.GetSetting(section_name, "UseDuplex" + section_index, _defaultScanProfile.UseDuplex);
            profile.UseEnhancementProfile = _config.GetSetting(section_name, "UseEnhancementProfile" + section_index, _defaultScanProfile.UseEnhancementProfile);
            profile.UseFastQARendering = _config.GetSetting<bool>(section_name, "UseFastQARendering" + section_index, _defaultScanProfile.UseFastQARendering);
            profile.UseImprinter = _config.GetSetting<bool>(section_name, "UseImprinter" + section_index, _defaultScanProfile.UseImprinter);
            profile.UseISISNetworkServer = _config.GetSetting<bool>(section_name, "UseISISNetworkServer" + section_index, _defaultScanProfile.UseISISNetworkServer);
            profile.UseLandscape = _config.GetSetting<bool>(section_name, "UseLandscape" + section_index, _defaultScanProfile.UseLandscape);
            profile.UseManualDuplex = _config.GetSetting<bool>(section_name, "UseManualDuplex" + section_index, _defaultScanProfile.UseManualDuplex);
            profile.UseScannerDeskew = _config.GetSetting<bool>(section_name, "UseScannerDeskew" + section_index, _defaultScanProfile.UseScannerDeskew);
            profile.UseScannerDynamicThreshold = _config.GetSetting<bool>(section_name, "UseScannerDynamicThreshold" + section_index, _defaultScanProfile.UseScannerDynamicThreshold);
            profile.UseScannerNegateImage = _config.GetSetting<bool>(section_name, "UseScannerNegateImage" + section_index, _defaultScanProfile.UseScannerNegateImage);
            profile.UseScannerScanAhead = _config.GetSetting<bool>(section_name, "UseScannerScanAhead" + section_index, _defaultScanProfile.UseScannerScanAhead);
            profile.UseScannerTransportTimeout = _config.GetSetting<bool>(section_name, "UseScannerTransportTimeout" + section_index, _defaultScanProfile.UseScannerTransportTimeout);
            profile.UseTWAINMemoryTransferMode = _config.GetSetting<bool>(section_name, "UseTWAINMemoryTransferMode" + section_index, _defaultScanProfile.UseTWAINMemoryTransferMode);
            // The key is spelled UseTWAINSettings while the property is UseTwainSettings.
            // RemoveScanProfile uses the same key spelling, so the two places must change
            // together.
            profile.UseTwainSettings = _config.GetSetting<bool>(section_name, "UseTWAINSettings" + section_index, _defaultScanProfile.UseTwainSettings);
            profile.VendorProfileId = _config.GetSetting<int>(section_name, "VendorProfileId" + section_index, _defaultScanProfile.VendorProfileId);
            
            // The upgrade runs only after every key has been read, because several of its steps
            // overwrite properties set above, such as the halftone name, rotation and document
            // type. Running it earlier would let the plain reads undo the migration.
            if (parent_meta.NeedsUpgrade)
            {
                // CombineWith folds any messages from the upgrade into this method's result.
                result.CombineWith(UpgradeSettings(profile, index, section_name, parent_meta));
            }

            return result;
        }

        /// <summary>
        /// Upgrades a configuration from an older version of PriraTor to the current version.
        /// This typically requires detecting old settings that don't exist anymore and replacing them
        /// with new ones.
        /// </summary>
        private DeserialiseResult UpgradeSettings(ScanProfileConfiguration profile, int index, string section_name, PrimaryMetaSettings parent_meta)
        {
            DeserialiseResult result = new();
            string section_index = index.ToString(); // used to append to setting keys
            
            // The log shows the stored build next to the current one. FormatBuildVersion is
            // applied only to the stored value; the current constant is logged as is.
            _logger.LogDebug("Checking if any ScanProfile setting upgrades need to be applied. Upgrading from {CurVersion} to {NewVersion}", FormatBuildVersion(parent_meta.BuildVersion), PrimaryMetaSettings.CurrentBuildVersion);
            
            // The version blocks below are independent and cumulative, and each runs when the
            // stored build is below its threshold. For example, a file from build 4050 skips the
            // 3174 and 4042 blocks but runs the 4068, 5017 and 5019 blocks, in that order. A file
            // below 3174 runs all five.
            if (parent_meta.BuildVersion < 3174)
            {
                // Older files kept a single on/off flag instead of a detection type. This block
                // runs only when that legacy key is present, so profiles without it keep the type
                // read in Deserialise.
                if (_config.SettingExists(section_name, "UseScannerDoubleFeedDetection"+section_index))
                {
                    // A stored true becomes Ultrasonic and a false becomes None. Either replaces
                    // the detection type read from DoubleFeedDetectionType.
                    profile.DoubleFeedDetectionType = _config.GetSetting(section_name, "UseScannerDoubleFeedDetection" + section_index, false)
                        ? DoubleFeedDetectionTypes.Ultrasonic
                        : DoubleFeedDetectionTypes.None;
                    
                    // The legacy key is deleted once it has been converted, so a later load cannot
                    // convert it again over the new setting.
                    _config.RemoveSetting(section_name, "UseScannerDoubleFeedDetection" + section_index);
                }

                // The old sensitivity key is taken over as an integer, so its stored number is
                // used directly as a DoubleFeedDetectionSensitivities value with no mapping. Low
                // is only the fallback passed to the read.
                if (_config.SettingExists(section_name, "KodakUltrasonicSensitivity" + section_index))
                {
                    profile.DoubleFeedDetectionSensitivity = (DoubleFeedDetectionSensitivities)_config.GetSetting(section_name, "KodakUltrasonicSensitivity" + section_index, (int)DoubleFeedDetectionSensitivities.Low);
                    _config.RemoveSetting(section_name, "KodakUltrasonicSensitivity" + section_index);
                }
            }

            if (parent_meta.BuildVersion < 4042)
            {
                // Only a null or empty halftone name is replaced. Any name already present is kept
                // unchanged.
                if (String.IsNullOrEmpty(profile.HalfTones)) // if no name, use the default half tone name
                {
                    profile.HalfTones = _defaultScanProfile.HalfTones;
                }
            }

            // These four settings are read again with fixed fallbacks (true, false, false and
            // "A4") instead of the _defaultScanProfile values used above. When a key is present,
            // the stored value is simply read again. When it is absent, the fixed fallback
            // replaces the default Deserialise assigned, so a missing PaperSize key gives "A4"
            // whatever size the default profile holds.
            if (parent_meta.BuildVersion < 4068)
            {
                profile.AutoBrightness = _config.GetSetting(section_name, "AutoBrightness" + section_index, true);
                profile.UseADF = _config.GetSetting(section_name, "UseADF" + section_index, false);
                profile.UseScannerScanAhead = _config.GetSetting(section_name, "UseScannerScanAhead" + section_index, false);
                profile.PaperSize = _config.GetSetting(section_name, "PaperSize" + section_index, "A4");
            }

            if (parent_meta.BuildVersion < 5017)
            {
                // This applies only to the IScan driver type. Profiles on other drivers keep the
                // rotation value read from the file.
                if (profile.ScannerDriverType == ScannerDriverTypes.IScan)
                {
                    // Matching ignores case under the current culture, so a name that starts with
                    // a lowercase form of either prefix also qualifies. Other scanners on the
                    // IScan driver are left alone.
                    if (profile.Scanner.StartsWith("Kodak Scanner: I", StringComparison.CurrentCultureIgnoreCase) || profile.Scanner.StartsWith("Alaris Scanner: I", StringComparison.CurrentCultureIgnoreCase))
                    {
                        // The vendor rotation setting is derived from the generic AutomaticRotate
                        // flag: true gives AlwaysOrthogonal and false gives None. Either result
                        // overwrites any rotation value read from the file.
                        profile.KodakOrthogonalRotation = profile.AutomaticRotate ? KodakOrthogonalRotation.AlwaysOrthogonal : KodakOrthogonalRotation.None;
                    }
                }
            }
            
            // The document-type key is read again with HighSpeed as the fallback. A profile with
            // no stored document type is therefore treated as HighSpeed and also moved to
            // BestQuality. A stored value other than HighSpeed leaves the profile unchanged.
            if (parent_meta.BuildVersion < 5019)
            {
                // Set the Document Type to "Best Quality" if it is using "High Speed".
                if (_config.GetSetting(section_name, "KodakDocumentType" + section_index, KodakDocumentTypes.HighSpeed) == KodakDocumentTypes.HighSpeed)
                {
                    profile.KodakDocumentType = KodakDocumentTypes.BestQuality;
                    // The key is removed after the property is set, so only the in-memory profile
                    // holds BestQuality until the profile is written back.
                    _config.RemoveSetting(section_name, "KodakDocumentType" + section_index);
                }
            }

            // None of the steps above adds a message, so the result is the one created at the
            // start.
            return result;
        }

        /// <summary>
        /// Removes the passed scan profile
        /// </summary>
        private RemoveObjectResult RemoveScanProfile(int index, string section_name)
        {
            // Deletes every key stored under the given index in the section. This ensures that no
            // value from a removed profile is read back by a later profile that takes the same
            // index.
            RemoveObjectResult result = new();
            string section_index = index.ToString(); // used to append to setting keys
            // The list also covers a few keys that Deserialise does not read
            // (AdfHasBeenInitialised, LastPaperSize, ScannerHasBeenInitialised and UseNMFD), so
            // leftover entries under the index are removed too. Any setting added to Deserialise
            // needs a matching removal here, or its old value stays under the index.
            _config.RemoveSetting(section_name, "AdfHasBeenInitialised" + section_index);
            _config.RemoveSetting(section_name, "AutoAppend" + section_index);
            _config.RemoveSetting(section_name, "AutoBrightness" + section_index);
            _config.RemoveSetting(section_name, "AutoDiscardBlankPages" + section_index);
            _config.RemoveSetting(section_name, "AutomaticRotate" + section_index);
            _config.RemoveSetting(section_name, "AutoSenseMedium" + section_index);
            _config.RemoveSetting(section_name, "Brightness" + section_index);
            _config.RemoveSetting(section_name, "CloseTwainAfterScan" + section_index);
            _config.RemoveSetting(section_name, "Contrast" + section_index);
            _config.RemoveSetting(section_name, "CustomHeight" + section_index);
            _config.RemoveSetting(section_name, "CustomWidth" + section_index);
            _config.RemoveSetting(section_name, "CustomX" + section_index);
            _config.RemoveSetting(section_name, "CustomY" + section_index);
            _config.RemoveSetting(section_name, "Density" + section_index);
            _config.RemoveSetting(section_name, "DisplayImagesForHighSpeedQA" + section_index);
            _config.RemoveSetting(section_name, "DisplayScanCount" + section_index);
            _config.RemoveSetting(section_name, "DisplayScanFormIfUsingJobButtons" + section_index);
            _config.RemoveSetting(section_name, "DoubleFeedDetectionLength" + section_index);
            _config.RemoveSetting(section_name, "DoubleFeedDetectionSensitivity" + section_index);
            _config.RemoveSetting(section_name, "DoubleFeedDetectionType" + section_index);
            _config.RemoveSetting(section_name, "Dropout" + section_index);
            _config.RemoveSetting(section_name, "DuplexFlipRearPage" + section_index);
            _config.RemoveSetting(section_name, "EnableJpegTransferModeInScannerDriver" + section_index);
            _config.RemoveSetting(section_name, "EnableMicr" + section_index);
            _config.RemoveSetting(section_name, "FujitsuAutoColourSensitivity" + section_index);
            _config.RemoveSetting(section_name, "HalfTones" + section_index);
            _config.RemoveSetting(section_name, "ImprinterString" + section_index);
            _config.RemoveSetting(section_name, "ImprinterVerticalOffset" + section_index);
            _config.RemoveSetting(section_name, "IsisConnectionName" + section_index);
            _config.RemoveSetting(section_name, "IsisCustomTags" + section_index);
            _config.RemoveSetting(section_name, "IsisCustomTagsComments" + section_index);
            _config.RemoveSetting(section_name, "IsisIniFilePath" + section_index);
            _config.RemoveSetting(section_name, "IsisIniSettings" + section_index);
            _config.RemoveSetting(section_name, "IsisIniFileSettingsComments" + section_index);
            _config.RemoveSetting(section_name, "IsisScannerSpeed" + section_index);
            _config.RemoveSetting(section_name, "CanonAutoColourProportion" + section_index);
            _config.RemoveSetting(section_name, "CanonAutoColourSaturationLevel" + section_index);
            _config.RemoveSetting(section_name, "CanonBackgroundSmoothing" + section_index);
            _config.RemoveSetting(section_name, "KodakAutoColourAmount" + section_index);
            _config.RemoveSetting(section_name, "KodakAutoColourContent" + section_index);
            _config.RemoveSetting(section_name, "KodakAutoColourThreshold" + section_index);
            _config.RemoveSetting(section_name, "KodakBkgdSmoothingAggressiveness" + section_index);
            _config.RemoveSetting(section_name, "KodakBkgdSmoothingMode" + section_index);
            _config.RemoveSetting(section_name, "KodakDocumentType" + section_index);
            _config.RemoveSetting(section_name, "KodakForegroundBoldnessAggressiveness" + section_index);
            _config.RemoveSetting(section_name, "KodakForegroundBoldnessMode" + section_index);
            _config.RemoveSetting(section_name, "KodakFeederMode" + section_index);
            _config.RemoveSetting(section_name, "KodakIntelligentDocumentProtectionLevel" + section_index);
            _config.RemoveSetting(section_name, "KodakMultifeedResponse" + section_index);
            _config.RemoveSetting(section_name, "KodakOrthogonalRotation" + section_index);
            _config.RemoveSetting(section_name, "KodakPaperJamResponse" + section_index);
            _config.RemoveSetting(section_name, "KodakPaperSource" + section_index);
            _config.RemoveSetting(section_name, "KodakTransportTimeoutResponse" + section_index);
            _config.RemoveSetting(section_name, "KodakColourBrightnessMode" + section_index);
            _config.RemoveSetting(section_name, "KodakColourBalanceMode" + section_index);
            _config.RemoveSetting(section_name, "KodakColourBalanceAutomaticAggressiveness" + section_index);
            _config.RemoveSetting(section_name, "KodakSharpen" + section_index);
            _config.RemoveSetting(section_name, "KodakBlankPageMode" + section_index);
            _config.RemoveSetting(section_name, "KodakBlankPageCompressedSize" + section_index);
            _config.RemoveSetting(section_name, "KodakBlankPageContentPercent" + section_index);
            _config.RemoveSetting(section_name, "KodakStreakRemoval" + section_index);
            _config.RemoveSetting(section_name, "KodakStreakRemovalAggressiveness" + section_index);
            _config.RemoveSetting(section_name, "LastDensity" + section_index);
            _config.RemoveSetting(section_name, "LastPaperSize" + section_index);
            _config.RemoveSetting(section_name, "NoiseFilter" + section_index);
            _config.RemoveSetting(section_name, "PaperSize" + section_index);
            _config.RemoveSetting(section_name, "PunchHoleRemovalMode" + section_index);
            _config.RemoveSetting(section_name, "QAEveryNthImage" + section_index);
            _config.RemoveSetting(section_name, "ScanDelaySeconds" + section_index);
            _config.RemoveSetting(section_name, "Scanner" + section_index);
            _config.RemoveSetting(section_name, "ScannerDriverType" + section_index);
            _config.RemoveSetting(section_name, "ScannerHasADF" + section_index);
            _config.RemoveSetting(section_name, "ScannerHasAutoColour" + section_index);
            _config.RemoveSetting(section_name, "ScannerHasBeenInitialised" + section_index);
            _config.RemoveSetting(section_name, "ScannerHasBrightness" + section_index);
            _config.RemoveSetting(section_name, "ScannerHasColour" + section_index);
            _config.RemoveSetting(section_name, "ScannerHasContrast" + section_index);
            _config.RemoveSetting(section_name, "ScannerHasDuplex" + section_index);
            _config.RemoveSetting(section_name, "ScannerHasHalfTones" + section_index);
            _config.RemoveSetting(section_name, "ScannerHasManualDuplex" + section_index);
            _config.RemoveSetting(section_name, "ScannerHasThreshold" + section_index);
            _config.RemoveSetting(section_name, "ScannerJpegQualityFactor" + section_index);
            _config.RemoveSetting(section_name, "ScannerTransportTimeoutSeconds" + section_index);
            _config.RemoveSetting(section_name, "Threshold" + section_index);
            _config.RemoveSetting(section_name, "TwainCustomCapabilities" + section_index);
            _config.RemoveSetting(section_name, "TwainCustomCapsComments" + section_index);
            _config.RemoveSetting(section_name, "TwainCustomDataComments" + section_index);
            _config.RemoveSetting(section_name, "TwainCustomDataSettings" + section_index);
            _config.RemoveSetting(section_name, "TwainDsmVersion" + section_index);
            _config.RemoveSetting(section_name, "TwainIniFilePath" + section_index);
            _config.RemoveSetting(section_name, "TwainIniSettings" + section_index);
            _config.RemoveSetting(section_name, "TwainIniFileSettingsComments" + section_index);
            _config.RemoveSetting(section_name, "UseADF" + section_index);
            _config.RemoveSetting(section_name, "UseColour" + section_index);
            _config.RemoveSetting(section_name, "UseCustomScannerSettings" + section_index);
            _config.RemoveSetting(section_name, "UseDuplex" + section_index);
            _config.RemoveSetting(section_name, "UseEnhancementProfile" + section_index);
            _config.RemoveSetting(section_name, "UseFastQARendering" + section_index);
            _config.RemoveSetting(section_name, "UseImprinter" + section_index);
            _config.RemoveSetting(section_name, "UseISISNetworkServer" + section_index);
            _config.RemoveSetting(section_name, "UseLandscape" + section_index);
            _config.RemoveSetting(section_name, "UseManualDuplex" + section_index);
            _config.RemoveSetting(section_name, "UseNMFD" + section_index);
            _config.RemoveSetting(section_name, "UseScannerDeskew" + section_index);
            _config.RemoveSetting(section_name, "UseScannerDynamicThreshold" + section_index);
            _config.RemoveSetting(section_name, "UseScannerNegateImage" + section_index);
            _config.RemoveSetting(section_name, "UseScannerScanAhead" + section_index);
            _config.RemoveSetting(section_name, "UseScannerTransportTimeout" + section_index);
            _config.RemoveSetting(section_name, "UseTWAINMemoryTransferMode" + section_index);
            _config.RemoveSetting(section_name, "UseTWAINSettings" + section_index);
            _config.RemoveSetting(section_name, "VendorProfileId" + section_index);
            // The RemoveSetting calls report nothing into this result, so callers get an empty
            // message list back from this method.
            return result;
        }

        /// <summary>
        /// Serialises the List specified into the INI data object
        /// </summary>
        /// <returns>True if successful, else errors are in the <see cref="SerialiseResult"/></returns>
        internal SerialiseResult Serialise(List<ScanProfileConfiguration> profiles, string parent_name)
        {
            SerialiseResult result = new();
            string section_name = ScanProfileSection(parent_name); // the section name to save the profiles to
            // Remove extra profiles that have been removed
            int current_profiles_count = _config.GetSetting(section_name, SCAN_PROFILE_NAMES_SETTING, String.Empty).Split(';').Count(n => !String.IsNullOrEmpty(n));
            // The stored count comes from the names list written on the previous save, split on
            // ';' with empty entries dropped. So "A;B;C" gives 3, and a missing or empty list
            // gives 0. A null profiles list counts as 0, which makes the loop below remove every
            // stored profile.
            int new_profiles_count = profiles?.Count ?? 0;
            // Only indexes at or above the new count are deleted, because the lower ones are
            // overwritten by the writes further down. With 3 stored profiles and 1 new one, the
            // loop removes index 2, then index 1, and stops.
            while (current_profiles_count > new_profiles_count)
            {
                // Decrementing first turns the count into the highest zero-based index still
                // stored, so a count of 3 becomes index 2.
                current_profiles_count--;
                RemoveObjectResult remove_result = RemoveScanProfile(current_profiles_count, section_name);
                // Removal messages are appended to the error list directly instead of through
                // CombineWith.
                result.ErrorMessages.AddRange(remove_result.ErrorMessages);
            }

            // set the list of profile names
            string names = String.Join(";", profiles?.Select(p => p.Name) ?? []);
            // The names list is saved after the removals so that its count matches the profiles
            // about to be written. A null list saves an empty string, and String.Empty is passed
            // as the setting's default.
            _config.SaveChangedSetting(section_name, SCAN_PROFILE_NAMES_SETTING, String.Empty, names);

            // Write each of the profiles to the config
            for (int i = 0; i < new_profiles_count; i++)
            {
                // Each profile is written under its position in the list, so the list order
                // decides each profile's index and matches the order of the names saved above. The
                // call goes to the per-profile Serialise overload with the same section name.
                result.CombineWith(Serialise(profiles[i], i, section_name));
            }

            return result;
        }
    }
}
