/*
 * Migrates job sections of an INI configuration to a layout where scan settings live in scan
 * profiles, and deletes jobs from it. CopySettingsToDefaultScanProfile reads the old job-level
 * scan keys into a profile object. RemoveLegacyScanSettings and RemoveLegacyJobEnhancementSettings
 * then strip the old keys from the section. The three bool methods share the _config store and
 * _logger, catch any exception, log it and report it only through a false result. RemoveJob clears
 * a job's dependent entries before deleting its section, and it catches nothing.
 */
using System;
using System.Collections.Generic;
using PriraTor.Collections;
using PriraTor.Configuration;
using PriraTor.Configuration.Models;
using PriraTor.Drawing;
using Microsoft.Extensions.Logging;

namespace PriraTor.Settings.Serialisers.IniSerialisers
{
    public partial class IniSerialiser
    {
        /// <summary>
        /// Deletes the outdated image enhancement keys from a job section. It returns false, after
        /// logging, if any removal throws. Removals made before the failure are not undone.
        /// </summary>
        private bool RemoveLegacyJobEnhancementSettings(string section_name)
        {
            // The try wraps every removal, so an exception thrown by one call skips all the
            // removals after it in the list.
            try
            {
                // Debug output marks the start of this pass, so a later error entry can be tied to
                // the enhancement cleanup.
                _logger.LogDebug("Removing legacy job enhancement settings");

                // Each call works on the same section_name, and the keys are taken out one at a
                // time in the order written; that order matters only when a call throws, because
                // the keys below it are then left in place.
                _config.RemoveSetting(section_name, "IERotatePagesAdvanced");
                _config.RemoveSetting(section_name, "IERotateFirstPageCount");
                _config.RemoveSetting(section_name, "IECropBorder");
                _config.RemoveSetting(section_name, "IECropBorderPixels");
                _config.RemoveSetting(section_name, "IEEraseBorder");
                _config.RemoveSetting(section_name, "IEEraseBorderPixels");
                _config.RemoveSetting(section_name, "IEDeskew");
                _config.RemoveSetting(section_name, "IEDeskewType");
                _config.RemoveSetting(section_name, "IEDespeckle1");
                _config.RemoveSetting(section_name, "IEDespeckle3");
                _config.RemoveSetting(section_name, "IEDeleteBlankPages");
                _config.RemoveSetting(section_name, "IEMirror");
                _config.RemoveSetting(section_name, "IENegate");
                _config.RemoveSetting(section_name, "IEAutoNegate");
                _config.RemoveSetting(section_name, "IEAutoNegateBlackThresholdPercentage");
                _config.RemoveSetting(section_name, "IEResize");
                _config.RemoveSetting(section_name, "ResizeFactor");
                _config.RemoveSetting(section_name, "RemoveExtraSeparators");
                _config.RemoveSetting(section_name, "AutoBinariseThreshhold");
                _config.RemoveSetting(section_name, "PctWhiteBP");
                _config.RemoveSetting(section_name, "BlankPageHorizontalAreaPercent");
                _config.RemoveSetting(section_name, "BlankPageVerticalAreaPercent");
                _config.RemoveSetting(section_name, "Binarise");
                _config.RemoveSetting(section_name, "ImproveBlankColouredPageDeletion");
                _config.RemoveSetting(section_name, "IEAdjustBrightness");
                _config.RemoveSetting(section_name, "PageOrder");
                _config.RemoveSetting(section_name, "SplitPercentage");
                _config.RemoveSetting(section_name, "SplitHorizontal");
                // The ImageEnhancementEnabled switch goes out in the same pass as the detail keys,
                // so after a full run no enhancement key from this list is left at job level.
                _config.RemoveSetting(section_name, "ImageEnhancementEnabled");

                // Rotation keys are removed together with the other enhancement keys in the same
                // pass.
                _config.RemoveSetting(section_name, "RotationMethod");
                _config.RemoveSetting(section_name, "IERotateRight90");
                _config.RemoveSetting(section_name, "IERotate180");
                _config.RemoveSetting(section_name, "IERotateLeft90");
                _config.RemoveSetting(section_name, "IERotateAuto");
                _config.RemoveSetting(section_name, "IERotateAutoBCR");

                // True means only that no removal call threw; it says nothing about whether each
                // key was present beforehand.
                return true;
            }
            catch (Exception ex)
            {
                // The exception fills the {ex} placeholder of the structured log message and is
                // not rethrown, so the caller sees the failure only as a false return.
                _logger.LogError("{ex}", ex);
                return false;
            }
        }

        /// <summary>
        /// Builds the "Default" scan profile from the scan keys stored directly in a job section.
        /// The literal second argument of each read is the value used when the key is absent. It
        /// returns false on any exception, after logging it, and leaves the profile partly filled.
        /// </summary>
        private bool CopySettingsToDefaultScanProfile(JobConfiguration job, ScanProfileConfiguration profile, string section_name)
        {
            // Every read below sits inside one try, so the first read that throws leaves all later
            // properties at whatever value the profile already had.
            try
            {
                // Debug output marks the copy step, so a later error entry can be linked to this
                // migration.
                _logger.LogDebug("Copying legacy job settings into Default scan profile");

                // The name is fixed, so each job that is migrated gets exactly one profile called
                // "Default".
                profile.Name = "Default";
                // For each read, the type of the default matches the property it fills: bool for
                // flags, int for levels and counts, string for names.
                profile.AutoAppend = _config.GetSetting(section_name, "AutoAppend", false);
                profile.Brightness = _config.GetSetting(section_name, "Brightness", 128);
                profile.CloseTwainAfterScan = _config.GetSetting(section_name, "CloseTwainAfterScan", true);
                profile.Contrast = _config.GetSetting(section_name, "Contrast", 128);
                // The height and width are read as doubles and cast to int, which drops the
                // fraction. With the key absent, CustomWidth gets 8.5 cast to 8 and CustomHeight
                // gets 11; a stored 11.7 would also become 11.
                profile.CustomHeight = (int)_config.GetSetting(section_name, "CustomHeight", 11D);
                profile.CustomWidth = (int)_config.GetSetting(section_name, "CustomWidth", 8.5D);
                // A missing Density gives 300, while a missing LastDensity below gives 0, so the
                // two can differ after migration.
                profile.Density = _config.GetSetting(section_name, "Density", 300);
                profile.DisplayImagesForHighSpeedQA = _config.GetSetting(section_name, "DisplayImagesForHighSpeedQA", true);
                profile.DisplayScanCount = _config.GetSetting(section_name, "DisplayScanCount", false);
                profile.DisplayScanFormIfUsingJobButtons = _config.GetSetting(section_name, "DisplayScanFormIfUsingJobButtons", false);
                profile.Dropout = _config.GetSetting(section_name, "Dropout", 0);
                profile.DuplexFlipRearPage = _config.GetSetting(section_name, "DuplexFlipRearPage", false);
                // The key read here is named differently from the profile property it fills.
                profile.EnableJpegTransferScanMode = _config.GetSetting(section_name, "EnableJpegTransferModeInScannerDriver", true);
                // Half tones are held as a string, and "(None)" is the value used when the key is
                // absent.
                profile.HalfTones = _config.GetSetting(section_name, "HalfTones", "(None)");
                // A new List is built for each list read, so when keys are absent the list
                // properties of the profile do not share one default instance.
                profile.IsisCustomTags = _config.GetSetting(section_name, "IsisCustomTags", new List<string>());
                // The comment text that goes with each list setting is read through
                // GetMultiLineSetting, with an empty string as the default.
                profile.IsisCustomTagsComments = _config.GetMultiLineSetting(section_name, "IsisCustomTagsComments", string.Empty);
                
                // Path values go through GetPathSetting with the logger and fall back to
                // PathSetting.Empty when the key is missing.
                profile.IsisIniPath = _config.GetPathSetting(section_name, "IsisIniFilePath", PathSetting.Empty, _logger);
                
                // The ISIS settings list and its comments come from keys named IsisIniFileSettings
                // and IsisIniFileSettingsComments, not from the property names.
                profile.IsisIniSettings = _config.GetSetting(section_name, "IsisIniFileSettings", new List<string>());
                profile.IsisIniSettingsComments = _config.GetMultiLineSetting(section_name, "IsisIniFileSettingsComments", string.Empty);
                
                // A missing ISIS speed defaults to 1.
                profile.IsisScannerSpeed = _config.GetSetting(section_name, "IsisScannerSpeed", 1);
                
                profile.LastDensity = _config.GetSetting(section_name, "LastDensity", 0);
                // The paper size is kept as a string, with "A4" as the default.
                profile.PaperSize = _config.GetSetting(section_name, "PaperSize", "A4");
                // A missing QA interval gives 1, not 0.
                profile.QAEveryNthImage = _config.GetSetting(section_name, "QAEveryNthImage", 1);
                profile.ScanDelaySeconds = _config.GetSetting(section_name, "ScanDelaySeconds", 0);
                // When the key is absent, the scanner name is the string "NONE" rather than null
                // or empty.
                profile.Scanner = _config.GetSetting(section_name, "Scanner", "NONE");
                // The driver type is stored as an integer and cast without validation, defaulting
                // to ScannerDriverTypes.Default.
                profile.ScannerDriverType = (ScannerDriverTypes)_config.GetSetting(section_name, "ScannerDriverType", (int)ScannerDriverTypes.Default);
                // The capability flags differ in their defaults: ADF, brightness, colour,
                // contrast, duplex and threshold default to true, while auto colour, half tones
                // and manual duplex default to false.
                profile.ScannerHasADF = _config.GetSetting(section_name, "ScannerHasADF", true);
                profile.ScannerHasAutoColour = _config.GetSetting(section_name, "ScannerHasAutoColour", false);
                profile.ScannerHasBrightness = _config.GetSetting(section_name, "ScannerHasBrightness", true);
                profile.ScannerHasColour = _config.GetSetting(section_name, "ScannerHasColour", true);
                profile.ScannerHasContrast = _config.GetSetting(section_name, "ScannerHasContrast", true);
                profile.ScannerHasDuplex = _config.GetSetting(section_name, "ScannerHasDuplex", true);
                profile.ScannerHasHalfTones = _config.GetSetting(section_name, "ScannerHasHalfTones", false);
                profile.ScannerHasManualDuplex = _config.GetSetting(section_name, "ScannerHasManualDuplex", false);
                profile.ScannerHasThreshold = _config.GetSetting(section_name, "ScannerHasThreshold", true);
                // A missing JPEG quality factor gives 75.
                profile.ScannerJpegQualityFactor = _config.GetSetting(section_name, "ScannerJpegQualityFactor", 75);
                profile.ScannerTransportTimeoutSeconds = _config.GetSetting(section_name, "ScannerTransportTimeoutSeconds", 0);
                profile.Threshold = _config.GetSetting(section_name, "Threshold", 128);
                profile.TwainCustomCapabilities = _config.GetSetting(section_name, "TwainCustomCapabilities", new List<string>());
                profile.TwainCustomCapsComments = _config.GetMultiLineSetting(section_name, "TwainCustomCapsComments", string.Empty);
                profile.TwainCustomDataComments = _config.GetMultiLineSetting(section_name, "TwainCustomDataComments", string.Empty);
                profile.TwainCustomDataSettings = _config.GetSetting(section_name, "TwainCustomDataSettings", new List<string>());
                
                // The TWAIN path comes from the TwainIniFilePath key, with the same logger and
                // PathSetting.Empty default as the ISIS path.
                profile.TwainIniPath = _config.GetPathSetting(section_name, "TwainIniFilePath", PathSetting.Empty, _logger);
                
                profile.TwainIniSettings = _config.GetSetting(section_name, "TwainIniFileSettings", new List<string>());
                profile.TwainIniSettingsComments = _config.GetMultiLineSetting(section_name, "TwainIniFileSettingsComments", string.Empty);
                profile.UseADF = _config.GetSetting(section_name, "UseADF", false);
                // A missing colour mode defaults to Greyscale.
                profile.UseColour = (ScanColourModes)_config.GetSetting(section_name, "UseColour", (int)ScanColourModes.Greyscale);
                profile.UseCustomScannerSettings = _config.GetSetting(section_name, "UseCustomScannerSettings", false);
                profile.UseDuplex = _config.GetSetting(section_name, "UseDuplex", false);
                profile.UseFastQARendering = _config.GetSetting(section_name, "UseFastQARendering", false);
                profile.UseLandscape = _config.GetSetting(section_name, "UseLandscape", false);
                profile.UseManualDuplex = _config.GetSetting(section_name, "UseManualDuplex", false);
                profile.UseScannerDeskew = _config.GetSetting(section_name, "UseScannerDeskew", false);
                profile.UseScannerDynamicThreshold = _config.GetSetting(section_name, "UseScannerDynamicThreshold", false);
                profile.UseScannerNegateImage = _config.GetSetting(section_name, "UseScannerNegateImage", false);
                profile.UseScannerTransportTimeout = _config.GetSetting(section_name, "UseScannerTransportTimeout", false);
                profile.UseScannerScanAhead = _config.GetSetting(section_name, "UseScannerScanAhead", false);
                profile.UseTWAINMemoryTransferMode = _config.GetSetting(section_name, "UseTWAINMemoryTransferMode", false);
                // The key here is spelled UseTWAINSettings, while the property is
                // UseTwainSettings.
                profile.UseTwainSettings = _config.GetSetting(section_name, "UseTWAINSettings", true);

                // The stored setting was a plain on/off flag. True maps to Ultrasonic and anything
                // else to the Default detection type.
                profile.DoubleFeedDetectionType = _config.GetSetting(section_name, "UseScannerDoubleFeedDetection", false) == true
                            ? DoubleFeedDetectionTypes.Ultrasonic
                            : DoubleFeedDetectionTypes.Default;

                // True means every read above finished without throwing and every property in the
                // list was assigned.
                return true;
            }
            catch (Exception ex)
            {
                // After the error is logged, the partly filled profile stays with the caller, and
                // no keys have been removed from the section here.
                _logger.LogError("{ex}", ex);
                return false;
            }
        }

        /// <summary>
        /// Deletes the job-level scan keys once they have been copied into the profile. It should
        /// run only after CopySettingsToDefaultScanProfile succeeds, or the values are lost. On an
        /// exception it logs the error and returns false, and earlier removals remain in effect.
        /// </summary>
        private bool RemoveLegacyScanSettings(string section_name)
        {
            // As in the enhancement cleanup, one try wraps all the calls, so a throwing removal
            // leaves every key after it in place.
            try
            {
                _logger.LogDebug("Removing legacy job scan settings");

                _config.RemoveSetting(section_name, "Scanner");
                // ScannerHasBeenInitialised is deleted here but is not among the keys read by
                // CopySettingsToDefaultScanProfile, so its value is dropped rather than migrated.
                _config.RemoveSetting(section_name, "ScannerHasBeenInitialised");
                _config.RemoveSetting(section_name, "UseColour");
                _config.RemoveSetting(section_name, "UseTWAINMemoryTransferMode");
                _config.RemoveSetting(section_name, "UseADF");
                _config.RemoveSetting(section_name, "UseDuplex");
                _config.RemoveSetting(section_name, "ScannerHasManualDuplex");
                _config.RemoveSetting(section_name, "UseManualDuplex");
                _config.RemoveSetting(section_name, "ScannerHasADF");
                _config.RemoveSetting(section_name, "ScannerHasColour");
                _config.RemoveSetting(section_name, "ScannerHasAutoColour");
                _config.RemoveSetting(section_name, "ScannerHasDuplex");
                _config.RemoveSetting(section_name, "ScannerHasBrightness");
                _config.RemoveSetting(section_name, "ScannerHasThreshold");
                _config.RemoveSetting(section_name, "ScannerHasContrast");
                _config.RemoveSetting(section_name, "DuplexFlipRearPage");
                _config.RemoveSetting(section_name, "UseLandscape");
                // UseNMFD is likewise removed without any matching read in the copy step.
                _config.RemoveSetting(section_name, "UseNMFD");
                _config.RemoveSetting(section_name, "PaperSize");
                // LastPapersize is not copied either; only PaperSize is carried into the profile.
                _config.RemoveSetting(section_name, "LastPapersize");
                _config.RemoveSetting(section_name, "CustomHeight");
                _config.RemoveSetting(section_name, "CustomWidth");
                _config.RemoveSetting(section_name, "Density");
                _config.RemoveSetting(section_name, "LastDensity");
                _config.RemoveSetting(section_name, "Brightness");
                _config.RemoveSetting(section_name, "Contrast");
                _config.RemoveSetting(section_name, "CloseTwainAfterScan");
                _config.RemoveSetting(section_name, "ScanDelaySeconds");
                _config.RemoveSetting(section_name, "UseTwainSettings");
                _config.RemoveSetting(section_name, "UseScannerNegateImage");
                _config.RemoveSetting(section_name, "UseScannerDeskew");
                _config.RemoveSetting(section_name, "UseScannerScanAhead");
                _config.RemoveSetting(section_name, "Dropout");
                _config.RemoveSetting(section_name, "HalfTones");
                _config.RemoveSetting(section_name, "Threshold");
                _config.RemoveSetting(section_name, "DisplayScanFormIfUsingJobButtons");
                _config.RemoveSetting(section_name, "DisplayScanCount");
                _config.RemoveSetting(section_name, "DisplayImagesForHighSpeedQA");
                _config.RemoveSetting(section_name, "AutoAppend");
                _config.RemoveSetting(section_name, "QAEveryNthImage");
                _config.RemoveSetting(section_name, "ScannerJpegQualityFactor");
                _config.RemoveSetting(section_name, "UseFastQARendering");
                _config.RemoveSetting(section_name, "UseCustomScannerSettings");
                _config.RemoveSetting(section_name, "TwainCustomCapabilities");
                _config.RemoveSetting(section_name, "TwainCustomCapsComments");
                _config.RemoveSetting(section_name, "TwainIniSettings");
                _config.RemoveSetting(section_name, "TwainIniSettingsComments");
                // The names removed here are the ones written in this list, and some are spelled
                // differently from the keys the copy step reads, such as TwainIniFilePath for the
                // TWAIN path.
                _config.RemoveSetting(section_name, "TwainIniPath");
                _config.RemoveSetting(section_name, "TwainCustomDataSettings");
                _config.RemoveSetting(section_name, "TwainCustomDataComments");
                _config.RemoveSetting(section_name, "IsisCustomTags");
                _config.RemoveSetting(section_name, "IsisCustomTagsComments");
                _config.RemoveSetting(section_name, "IsisIniSettings");
                _config.RemoveSetting(section_name, "IsisIniSettingsComments");
                _config.RemoveSetting(section_name, "IsisIniPath");
                _config.RemoveSetting(section_name, "UseScannerDynamicThreshold");
                _config.RemoveSetting(section_name, "ScannerDriverType");
                // AdfHasBeenInitialised is another key removed without being carried into the
                // profile.
                _config.RemoveSetting(section_name, "AdfHasBeenInitialised");
                _config.RemoveSetting(section_name, "EnableJpegTransferScanMode");
                // The on/off double-feed flag removed here is the one the copy step turned into a
                // DoubleFeedDetectionTypes value.
                _config.RemoveSetting(section_name, "UseScannerDoubleFeedDetection");
                _config.RemoveSetting(section_name, "ScannerHasHalfTones");
                _config.RemoveSetting(section_name, "IsisScannerSpeed");
                _config.RemoveSetting(section_name, "UseScannerTransportTimeout");
                _config.RemoveSetting(section_name, "ScannerTransportTimeoutSeconds");
                // True only when all listed removals ran without an exception.
                return true;
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, and the keys already removed stay
                // removed.
                _logger.LogError("{ex}", ex);
                return false;
            }
        }

        /// <summary>
        /// Removes a job's render profile, its scan profiles and finally the section itself. The
        /// dependent entries are cleared while the section name is still known. The returned result
        /// never collects errors from these calls.
        /// </summary>
        private RemoveObjectResult RemoveJob(string job_name)
        {
            // The result is created here and returned without changes, so callers get the same
            // fresh object whatever the calls below do.
            RemoveObjectResult result = new RemoveObjectResult();

            // The section name comes from JobSectionName. The render profile is removed by that
            // section name, while the scan profiles are removed by the plain job name.
            string section_name = JobSectionName(job_name);
            this.RemoveRenderProfileSection(section_name);
            // Scan profiles go before the section is deleted, so they are removed while the job
            // still exists in the configuration.
            this.RemoveAllScanProfiles(job_name);
            // The section is deleted last, after the render profile and the scan profiles have
            // been removed.
            _config.DeleteSection(section_name);

            return result;
        }
    }
}
