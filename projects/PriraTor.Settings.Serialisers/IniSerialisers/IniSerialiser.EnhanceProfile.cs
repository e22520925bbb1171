/*
 * Maps enhancement profiles to and from flat keys in the settings store held in _config, and
 * carries older key layouts forward into the current properties. All keys of one profile live in a
 * section built from the parent's name, with the profile's index appended to each key name, so
 * Serialise, Deserialise and RemoveEnhanceProfile must agree on the same key spellings.
 * Deserialise reads every key with the matching _defaultEnhanceProfile value as fallback, then,
 * only when the parent meta says so, passes the profile to UpgradeSettings, which converts legacy
 * keys by build number and deletes them. The CopyLegacy methods read older discovery search,
 * position, invoice item and validation keys into a discovery profile, logging and swallowing any
 * exception.
 */
using Microsoft.Extensions.Logging;

using System.Collections.Generic;
using System.Linq;

using PriraTor.Configuration;
using PriraTor.Configuration.Models;

namespace PriraTor.Settings.Serialisers.IniSerialisers
{
    public partial class IniSerialiser
    {
        /// <summary>
        /// Copies legacy term search keys, each named with parent_suffix appended, from
        /// section_name into the discovery profile, falling back to fixed defaults for missing
        /// keys. The whole body sits in one try block, so an exception on any read logs the error
        /// and leaves the later properties unassigned while the earlier ones keep their new values.
        /// </summary>
        private void CopyLegacyTermSearchSettings(DiscoveryProfileConfiguration discovery_profile, string parent_suffix, string section_name)
        {
            try
            {
                // migrate legacy term search settings
                discovery_profile.TargetWordSearchDirection = (TargetWordSearchDirections)_config.GetSetting($"{section_name}", "TargetWordSearchDirection" + parent_suffix, (int)TargetWordSearchDirections.Up);
                discovery_profile.TargetReturnLineCount = _config.GetSetting($"{section_name}", "TargetReturnLineCount" + parent_suffix, 1);
                discovery_profile.TargetReturnWordCount = _config.GetSetting($"{section_name}", "TargetReturnWordCount" + parent_suffix, 1);
                discovery_profile.TargetWordContains = _config.GetSetting($"{section_name}", "TargetWordContains" + parent_suffix, string.Empty);
                discovery_profile.RemoveWordsMatching = _config.GetSetting($"{section_name}", "RemoveWordsMatching" + parent_suffix, string.Empty);
                discovery_profile.ResultIncludesFoundSearchTerms = _config.GetSetting($"{section_name}", "ResultIncludesFoundSearchTerms" + parent_suffix, false);
                discovery_profile.ResultWordsStopAtGap = _config.GetSetting($"{section_name}", "ResultWordsStopAtGap" + parent_suffix, false);
                discovery_profile.MinimumNumberOfGapCharacters = _config.GetSetting($"{section_name}", "MinimumNumberOfGapCharacters" + parent_suffix, 3);
                discovery_profile.PartialSearchMatch = _config.GetSetting($"{section_name}", "PartialSearchMatch" + parent_suffix, false);
                // The comma list is split with no trimming, so an empty setting gives a
                // one-element list holding an empty string; the fallback to a new list applies
                // only if the read returns null.
                discovery_profile.SkipWordsContaining = _config.GetSetting($"{section_name}", "SkipWordsContainingStrings" + parent_suffix, string.Empty)?.Split(',')?.ToList() ?? new List<string>();

                // Read as one string that can carry both a search pattern and a skip pattern,
                // which are separated below.
                var search_terms = _config.GetSetting($"{section_name}", "SearchTerms" + parent_suffix, string.Empty);

                // A value starting with "regex=" in any letter case marks the terms as a regular
                // expression, optionally followed by "||skip=" and a second pattern.
                if (search_terms.StartsWith("regex=", System.StringComparison.InvariantCultureIgnoreCase))
                {
                    discovery_profile.UseSearchTermsAsRegex = true;
                    // Strips the "regex=" prefix and any trailing "||skip=" part: the lazy group
                    // stops where the optional skip group can match through to the end, so
                    // "regex=abc||skip=def" gives "abc", and "regex=a|b" keeps "a|b" whole.
                    discovery_profile.SearchTerms = System.Text.RegularExpressions.Regex.Replace(search_terms, "^regex=(.*?)(\\|\\|skip=.*)?$", "$1", System.Text.RegularExpressions.RegexOptions.IgnoreCase);

                    // match || skip=, extract the skip regex, otherwise skip regex is not used
                    if (search_terms.Contains("||skip=", System.StringComparison.InvariantCultureIgnoreCase))
                    {
                        // Everything after the first "||skip=" becomes SkipRegex, so
                        // "regex=abc||skip=def" gives "def"; without the marker neither
                        // UseSkipRegex nor SkipRegex is assigned by this method.
                        discovery_profile.UseSkipRegex = true;
                        discovery_profile.SkipRegex = System.Text.RegularExpressions.Regex.Replace(search_terms, "^.*?\\|\\|skip=(.*)$", "$1", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                    }
                }
                else
                {
                    // Plain terms are stored exactly as read, with the regex flag cleared.
                    discovery_profile.UseSearchTermsAsRegex = false;
                    discovery_profile.SearchTerms = search_terms;
                }

                // The legacy location pair overrides the direction read above only when at least
                // one of the two keys exists; whichever of the pair is missing reads as 0.
                if (_config.SettingExists($"{section_name}", "TargetLineLocation" + parent_suffix) || _config.SettingExists($"{section_name}", "TargetWordLocation" + parent_suffix))
                {
                    var target_line_location = _config.GetSetting($"{section_name}", "TargetLineLocation" + parent_suffix, 0);
                    var target_word_location = _config.GetSetting($"{section_name}", "TargetWordLocation" + parent_suffix, 0);

                    //Convert Legacy location to new search method
                    switch (target_line_location)
                    {
                        // Line location 0 defers to the word location: word values 0, 1 and 2 pick
                        // the first, second and third word on the line, and any other word value
                        // keeps the direction read earlier. Example: only TargetWordLocation=1
                        // present gives line location 0 and so SecondWordOnLine.
                        case 0:
                            switch (target_word_location)
                            {
                                case 0:
                                    discovery_profile.TargetWordSearchDirection = TargetWordSearchDirections.FirstWordOnLine;
                                    break;
                                case 1:
                                    discovery_profile.TargetWordSearchDirection = TargetWordSearchDirections.SecondWordOnLine;
                                    break;
                                case 2:
                                    discovery_profile.TargetWordSearchDirection = TargetWordSearchDirections.ThirdWordOnLine;
                                    break;
                                default:
                                    break;
                            }
                            break;
                        // Line locations 1 to 3 ignore the word location entirely; a line value
                        // outside 0 to 3 matches no case and keeps the earlier direction.
                        case 1:
                            discovery_profile.TargetWordSearchDirection = TargetWordSearchDirections.FirstWordOnNextLine;
                            break;
                        case 2:
                            discovery_profile.TargetWordSearchDirection = TargetWordSearchDirections.Down;
                            break;
                        case 3:
                            discovery_profile.TargetWordSearchDirection = TargetWordSearchDirections.Up;
                            break;
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Logs the exception object as the structured value and does not rethrow, so the
                // caller gets no signal that the copy stopped part way.
                _logger.LogError("{ex}", ex);
            }
        }

        /// <summary>
        /// Copies the legacy word position keys, all integer-valued, into the discovery profile;
        /// the data type option falls back to the integer 3 cast to its enum and the other four
        /// fall back to 0.
        /// </summary>
        private void CopyLegacyPositionSearchSettings(DiscoveryProfileConfiguration discovery_profile, string parent_suffix, string section_name)
        {
            try
            {
                discovery_profile.WordPositionDataTypeOption = (TargetDataTypes)_config.GetSetting($"{section_name}", "WordPositionDataTypeOption" + parent_suffix, 3);
                discovery_profile.WordPositionMaxLength = _config.GetSetting($"{section_name}", "WordPositionMaxLength" + parent_suffix, 0);
                discovery_profile.WordPositionMinLength = _config.GetSetting($"{section_name}", "WordPositionMinLength" + parent_suffix, 0);
                discovery_profile.WordPositionSearchNumberLimit = _config.GetSetting($"{section_name}", "WordPositionSearchNumberLimit" + parent_suffix, 0);
                discovery_profile.WordPositionYOption = _config.GetSetting($"{section_name}", "WordPositionYOption" + parent_suffix, 0);
            }
            catch (System.Exception ex)
            {
                _logger.LogError("{ex}", ex);
            }
        }

        /// <summary>
        /// Copies the legacy invoice item keys: the tax rate is read as a decimal falling back to
        /// 10.00, and the item type as an int cast to its enum with 0 as fallback.
        /// </summary>
        private void CopyLegacyInvoiceItemSearchSettings(DiscoveryProfileConfiguration discovery_profile, string parent_suffix, string section_name)
        {
            try
            {
                discovery_profile.DiscoveryInvoiceItemTaxRatePercentage = _config.GetSetting($"{section_name}", "DiscoveryInvoiceItemTaxRatePercentage" + parent_suffix, (decimal)10.00);
                discovery_profile.DiscoveryInvoiceItemType = (InvoiceItemTypes)_config.GetSetting($"{section_name}", "DiscoveryInvoiceItemType" + parent_suffix, 0);
            }
            catch (System.Exception ex)
            {
                _logger.LogError("{ex}", ex);
            }
        }

        /// <summary>
        /// Copies the legacy target word validation keys; the date bounds are kept as raw strings
        /// with no parsing here, and the height and length limits fall back to 0. As in the sibling
        /// copy methods, an exception is logged and the remaining properties stay unassigned.
        /// </summary>
        private void CopyLegacyValidationSettings(DiscoveryProfileConfiguration discovery_profile, string parent_suffix, string section_name)
        {
            try
            {
                discovery_profile.TargetWordDataType = (TargetWordDataTypes)_config.GetSetting($"{section_name}", "TargetWordDataType" + parent_suffix, 0);
                discovery_profile.BusinessNumberValidationType = (BusinessNumberValidationTypes)_config.GetSetting($"{section_name}", "BusinessNumberValidationType" + parent_suffix, (int)BusinessNumberValidationTypes.None);
                discovery_profile.DiscoveryDateFrom = _config.GetSetting($"{section_name}", "DiscoveryDateFrom" + parent_suffix, string.Empty);
                discovery_profile.DiscoveryDateTo = _config.GetSetting($"{section_name}", "DiscoveryDateTo" + parent_suffix, string.Empty);
                discovery_profile.TargetWordValidationRegex = _config.GetSetting($"{section_name}", "TargetWordValidationRegex" + parent_suffix, string.Empty);
                discovery_profile.TargetWordMaximumHeight = _config.GetSetting($"{section_name}", "TargetWordMaximumHeight" + parent_suffix, 0);
                discovery_profile.TargetWordMaximumLength = _config.GetSetting($"{section_name}", "TargetWordMaximumLength" + parent_suffix, 0);
                discovery_profile.TargetWordMinimumHeight = _config.GetSetting($"{section_name}", "TargetWordMinimumHeight" + parent_suffix, 0);
                discovery_profile.TargetWordMinimumLength = _config.GetSetting($"{section_name}", "TargetWordMinimumLength" + parent_suffix, 0);
            }
            catch (System.Exception ex)
            {
                _logger.LogError("{ex}", ex);
            }
        }

        /// <summary>
        /// Builds the section that holds every enhancement profile of one parent, for example
        /// parent name "Scan" gives "EnhancementProfiles_Scan"; profiles under the same parent
        /// share this section and differ only by the index appended to each key.
        /// </summary>
        private static string EnhanceProfileSettingsSection(string parent_name)
        {
            return $"EnhancementProfiles_{parent_name}";
        }

        /// <summary>
        /// Writes each property of the profile under its key plus the index, passing the matching
        /// _defaultEnhanceProfile value alongside the current one to SaveChangedSetting. Key names
        /// must stay identical to those read in Deserialise and removed in RemoveEnhanceProfile,
        /// including two that differ from their property names: BinariseImage is stored as
        /// "Binarise" and RotatePagesRange as "RotatePagesAdvanced". The returned result gets no
        /// entries here.
        /// </summary>
        internal SerialiseResult Serialise(EnhanceProfileConfiguration profile, int index, string parent_name)
        {
            var serialise_result = new SerialiseResult();
            var section_name = EnhanceProfileSettingsSection(parent_name);
            // The index is appended with no separator, so for index 2 the key "Mirror" becomes
            // "Mirror2".
            var suffix = $"{index}";

            _config.SaveChangedSetting($"{section_name}", "AdjustBrightness" + suffix, _defaultEnhanceProfile.AdjustBrightness, profile.AdjustBrightness);
            _config.SaveChangedSetting($"{section_name}", "AutoBinariseThreshold" + suffix, _defaultEnhanceProfile.AutoBinariseThreshold, profile.AutoBinariseThreshold);
            _config.SaveChangedSetting($"{section_name}", "AutoCropBorderMinimumFillPercent" + suffix, _defaultEnhanceProfile.AutoCropBorderMinimumFillPercent, profile.AutoCropBorderMinimumFillPercent);
            // Enums are written as their integer values and Deserialise casts the stored integers
            // back, so renumbering or reordering enum members changes what saved profiles load as.
            _config.SaveChangedSetting($"{section_name}", "Binarise" + suffix, (int)_defaultEnhanceProfile.BinariseImage, (int)profile.BinariseImage);
            _config.SaveChangedSetting($"{section_name}", "BlankPageHorizontalAreaPercent" + suffix, _defaultEnhanceProfile.BlankPageHorizontalAreaPercent, profile.BlankPageHorizontalAreaPercent);
            _config.SaveChangedSetting($"{section_name}", "BlankPageVerticalAreaPercent" + suffix, _defaultEnhanceProfile.BlankPageVerticalAreaPercent, profile.BlankPageVerticalAreaPercent);
            _config.SaveChangedSetting($"{section_name}", "BlankPageWhitePercent" + suffix, _defaultEnhanceProfile.BlankPageWhitePercent, profile.BlankPageWhitePercent);
            // Split lists are joined with commas in the store's culture and compared against an
            // empty string rather than a default profile value; Deserialise parses them back with
            // the same separator and culture, so the two sides must stay in step.
            _config.SaveChangedSetting($"{section_name}", "ColumnSplits" + suffix, string.Empty, SerialiseListToString(profile.ColumnSplits, ",", _config.CultureInfo));
            _config.SaveChangedSetting($"{section_name}", "CropBorder" + suffix, _defaultEnhanceProfile.CropBorder, profile.CropBorder);
            _config.SaveChangedSetting($"{section_name}", "CropBorderPixels" + suffix, _defaultEnhanceProfile.CropBorderPixels, profile.CropBorderPixels);
            _config.SaveChangedSetting($"{section_name}", "DeleteBlankPages" + suffix, _defaultEnhanceProfile.DeleteBlankPages, profile.DeleteBlankPages);
            // Stored as an integer here, while UpgradeSettings reads this same key as text for
            // profiles from builds before its deskew threshold.
            _config.SaveChangedSetting($"{section_name}", "DeskewType" + suffix, (int)_defaultEnhanceProfile.DeskewType, (int)profile.DeskewType);
            _config.SaveChangedSetting($"{section_name}", "Despeckle1" + suffix, _defaultEnhanceProfile.Despeckle1, profile.Despeckle1);
            _config.SaveChangedSetting($"{section_name}", "Despeckle3" + suffix, _defaultEnhanceProfile.Despeckle3, profile.Despeckle3);
            _config.SaveChangedSetting($"{section_name}", "DespeckleBitonalImagesOnly" + suffix, _defaultEnhanceProfile.DespeckleBitonalImagesOnly, profile.DespeckleBitonalImagesOnly);
            _config.SaveChangedSetting($"{section_name}", "EraseBorder" + suffix, _defaultEnhanceProfile.EraseBorder, profile.EraseBorder);
            _config.SaveChangedSetting($"{section_name}", "EraseBorderPixels" + suffix, _defaultEnhanceProfile.EraseBorderPixels, profile.EraseBorderPixels);
            _config.SaveChangedSetting($"{section_name}", "ImproveBlankColouredPageDeletion" + suffix, _defaultEnhanceProfile.ImproveBlankColouredPageDeletion, profile.ImproveBlankColouredPageDeletion);
            _config.SaveChangedSetting($"{section_name}", "Mirror" + suffix, _defaultEnhanceProfile.Mirror, profile.Mirror);
            _config.SaveChangedSetting($"{section_name}", "Negate" + suffix, _defaultEnhanceProfile.Negate, profile.Negate);
            _config.SaveChangedSetting($"{section_name}", "PageOrder" + suffix, (int)_defaultEnhanceProfile.PageOrder, (int)profile.PageOrder);
            _config.SaveChangedSetting($"{section_name}", "RemoveExtraSeparators" + suffix, _defaultEnhanceProfile.RemoveExtraSeparators, profile.RemoveExtraSeparators);
            _config.SaveChangedSetting($"{section_name}", "RescaleDPI" + suffix, _defaultEnhanceProfile.RescaleDPI, profile.RescaleDPI);
            _config.SaveChangedSetting($"{section_name}", "RescaleDPIHorizontal" + suffix, _defaultEnhanceProfile.RescaleDPIHorizontal, profile.RescaleDPIHorizontal);
            _config.SaveChangedSetting($"{section_name}", "RescaleDPIVertical" + suffix, _defaultEnhanceProfile.RescaleDPIVertical, profile.RescaleDPIVertical);
            _config.SaveChangedSetting($"{section_name}", "Resize" + suffix, _defaultEnhanceProfile.Resize, profile.Resize);
            _config.SaveChangedSetting($"{section_name}", "ResizeImageHeight" + suffix, _defaultEnhanceProfile.ResizeImageHeight, profile.ResizeImageHeight);
            _config.SaveChangedSetting($"{section_name}", "ResizeImageLockRatio" + suffix, _defaultEnhanceProfile.ResizeImageLockRatio, profile.ResizeImageLockRatio);
            _config.SaveChangedSetting($"{section_name}", "ResizeImageMode" + suffix, (int)_defaultEnhanceProfile.ResizeImageMode, (int)profile.ResizeImageMode);
            _config.SaveChangedSetting($"{section_name}", "ResizeImagePaperSize" + suffix, (int)_defaultEnhanceProfile.ResizeImagePaperSize, (int)profile.ResizeImagePaperSize);
            _config.SaveChangedSetting($"{section_name}", "ResizeImageWidth" + suffix, _defaultEnhanceProfile.ResizeImageWidth, profile.ResizeImageWidth);
            _config.SaveChangedSetting($"{section_name}", "RotateFirstPageCount" + suffix, _defaultEnhanceProfile.RotateFirstPageCount, profile.RotateFirstPageCount);
            // The key stays "RotatePagesAdvanced" although the property is RotatePagesRange;
            // renaming only one side would leave existing stored values unread.
            _config.SaveChangedSetting($"{section_name}", "RotatePagesAdvanced" + suffix, (int)_defaultEnhanceProfile.RotatePagesRange, (int)profile.RotatePagesRange);
            _config.SaveChangedSetting($"{section_name}", "RotationMethod" + suffix, (int)_defaultEnhanceProfile.RotationMethod, (int)profile.RotationMethod);
            _config.SaveChangedSetting($"{section_name}", "RowSplits" + suffix, string.Empty, SerialiseListToString(profile.RowSplits, ",", _config.CultureInfo));
            _config.SaveChangedSetting($"{section_name}", "SplitImage" + suffix, _defaultEnhanceProfile.SplitImage, profile.SplitImage);
            _config.SaveChangedSetting($"{section_name}", "UseAutoRotateEnhanced" + suffix, _defaultEnhanceProfile.UseAutoRotateEnhanced, profile.UseAutoRotateEnhanced);

            return serialise_result;
        }

        /// <summary>
        /// Fills the given profile from the parent's section, one key per property with the index
        /// appended, each falling back to the _defaultEnhanceProfile value when missing. Legacy
        /// upgrades run only after all current keys are read, so any value they derive overwrites
        /// what was just loaded, and their error messages come back through the returned result.
        /// </summary>
        internal DeserialiseResult Deserialise(EnhanceProfileConfiguration profile, int index, string parent_name, PrimaryMetaSettings parent_meta)
        {
            var deserialise_result = new DeserialiseResult();
            var section_name = EnhanceProfileSettingsSection(parent_name);
            var suffix = $"{index}";

            profile.AdjustBrightness = _config.GetSetting($"{section_name}", "AdjustBrightness" + suffix, _defaultEnhanceProfile.AdjustBrightness);
            profile.AutoBinariseThreshold = _config.GetSetting($"{section_name}", "AutoBinariseThreshold" + suffix, _defaultEnhanceProfile.AutoBinariseThreshold);
            profile.AutoCropBorderMinimumFillPercent = _config.GetSetting($"{section_name}", "AutoCropBorderMinimumFillPercent" + suffix, _defaultEnhanceProfile.AutoCropBorderMinimumFillPercent);
            // Stored integers are cast straight to the enum types, the reverse of the int casts in
            // Serialise.
            profile.BinariseImage = (BinariseOption)_config.GetSetting($"{section_name}", "Binarise" + suffix, (int)_defaultEnhanceProfile.BinariseImage);
            profile.BlankPageHorizontalAreaPercent = _config.GetSetting($"{section_name}", "BlankPageHorizontalAreaPercent" + suffix, _defaultEnhanceProfile.BlankPageHorizontalAreaPercent);
            profile.BlankPageVerticalAreaPercent = _config.GetSetting($"{section_name}", "BlankPageVerticalAreaPercent" + suffix, _defaultEnhanceProfile.BlankPageVerticalAreaPercent);
            profile.BlankPageWhitePercent = _config.GetSetting($"{section_name}", "BlankPageWhitePercent" + suffix, _defaultEnhanceProfile.BlankPageWhitePercent);
            // A missing setting reaches DeserialiseDecimalListFromString as an empty string; the
            // comma separator and the store's culture match those used by SerialiseListToString in
            // Serialise.
            profile.ColumnSplits = DeserialiseDecimalListFromString(_config.GetSetting($"{section_name}", "ColumnSplits" + suffix, string.Empty), ',', _config.CultureInfo);
            profile.CropBorder = _config.GetSetting($"{section_name}", "CropBorder" + suffix, _defaultEnhanceProfile.CropBorder);
            profile.CropBorderPixels = _config.GetSetting($"{section_name}", "CropBorderPixels" + suffix, _defaultEnhanceProfile.CropBorderPixels);
            profile.DeleteBlankPages = _config.GetSetting($"{section_name}", "DeleteBlankPages" + suffix, _defaultEnhanceProfile.DeleteBlankPages);
            profile.DeskewType = (DeskewTypes)_config.GetSetting($"{section_name}", "DeskewType" + suffix, (int)_defaultEnhanceProfile.DeskewType);
            profile.Despeckle1 = _config.GetSetting($"{section_name}", "Despeckle1" + suffix, _defaultEnhanceProfile.Despeckle1);
            profile.Despeckle3 = _config.GetSetting($"{section_name}", "Despeckle3" + suffix, _defaultEnhanceProfile.Despeckle3);
            profile.DespeckleBitonalImagesOnly = _config.GetSetting($"{section_name}", "DespeckleBitonalImagesOnly" + suffix, _defaultEnhanceProfile.DespeckleBitonalImagesOnly);
            profile.EraseBorder = _config.GetSetting($"{section_name}", "EraseBorder" + suffix, _defaultEnhanceProfile.EraseBorder);
            profile.EraseBorderPixels = _config.GetSetting($"{section_name}", "EraseBorderPixels" + suffix, _defaultEnhanceProfile.EraseBorderPixels);
            profile.ImproveBlankColouredPageDeletion = _config.GetSetting($"{section_name}", "ImproveBlankColouredPageDeletion" + suffix, _defaultEnhanceProfile.ImproveBlankColouredPageDeletion);
            profile.Mirror = _config.GetSetting($"{section_name}", "Mirror" + suffix, _defaultEnhanceProfile.Mirror);
            profile.Negate = _config.GetSetting($"{section_name}", "Negate" + suffix, _defaultEnhanceProfile.Negate);
            profile.PageOrder = (PageOrderTypes)_config.GetSetting($"{section_name}", "PageOrder" + suffix, (int)_defaultEnhanceProfile.PageOrder);
            profile.RemoveExtraSeparators = _config.GetSetting($"{section_name}", "RemoveExtraSeparators" + suffix, _defaultEnhanceProfile.RemoveExtraSeparators);
            profile.RescaleDPI = _config.GetSetting($"{section_name}", "RescaleDPI" + suffix, _defaultEnhanceProfile.RescaleDPI);
            profile.RescaleDPIHorizontal = _config.GetSetting($"{section_name}", "RescaleDPIHorizontal" + suffix, _defaultEnhanceProfile.RescaleDPIHorizontal);
            profile.RescaleDPIVertical = _config.GetSetting($"{section_name}", "RescaleDPIVertical" + suffix, _defaultEnhanceProfile.RescaleDPIVertical);
            profile.Resize = _config.GetSetting($"{section_name}", "Resize" + suffix, _defaultEnhanceProfile.Resize);
            profile.ResizeImageHeight = _config.GetSetting($"{section_name}", "ResizeImageHeight" + suffix, _defaultEnhanceProfile.ResizeImageHeight);
            profile.ResizeImageLockRatio = _config.GetSetting($"{section_name}", "ResizeImageLockRatio" + suffix, _defaultEnhanceProfile.ResizeImageLockRatio);
            profile.ResizeImageMode = (ResizeUnits)_config.GetSetting($"{section_name}", "ResizeImageMode" + suffix, (int)_defaultEnhanceProfile.ResizeImageMode);
            profile.ResizeImagePaperSize = (Drawing.PaperSizes)_config.GetSetting($"{section_name}", "ResizeImagePaperSize" + suffix, (int)_defaultEnhanceProfile.ResizeImagePaperSize);
            profile.ResizeImageWidth = _config.GetSetting($"{section_name}", "ResizeImageWidth" + suffix, _defaultEnhanceProfile.ResizeImageWidth);
            profile.RotateFirstPageCount = _config.GetSetting($"{section_name}", "RotateFirstPageCount" + suffix, _defaultEnhanceProfile.RotateFirstPageCount);
            profile.RotatePagesRange = (EnhancePagesRanges)_config.GetSetting($"{section_name}", "RotatePagesAdvanced" + suffix, (int)_defaultEnhanceProfile.RotatePagesRange);
            profile.RotationMethod = (RotationMethods)_config.GetSetting($"{section_name}", "RotationMethod" + suffix, (int)_defaultEnhanceProfile.RotationMethod);
            profile.RowSplits = DeserialiseDecimalListFromString(_config.GetSetting($"{section_name}", "RowSplits" + suffix, string.Empty), ',', _config.CultureInfo);
            profile.SplitImage = _config.GetSetting($"{section_name}", "SplitImage" + suffix, _defaultEnhanceProfile.SplitImage);
            profile.UseAutoRotateEnhanced = _config.GetSetting($"{section_name}", "UseAutoRotateEnhanced" + suffix, _defaultEnhanceProfile.UseAutoRotateEnhanced);

            // NeedsUpgrade comes from the parent's meta settings, so for one parent either every
            // profile is passed to UpgradeSettings or none is; CombineWith merges the upgrade's
            // error messages into this method's result.
            if (parent_meta.NeedsUpgrade)
            {
                deserialise_result.CombineWith(UpgradeSettings(profile, suffix, section_name, parent_meta));
            }

            return deserialise_result;
        }

        /// <summary>
        /// Converts keys written by older builds into current profile properties, choosing steps by
        /// comparing the parent's stored build number with fixed thresholds. The steps run in
        /// ascending build order, so a profile below the first threshold goes through both. Any
        /// exception is logged, its message is added to ErrorMessages and the remaining steps are
        /// skipped, while properties already set stay set.
        /// </summary>
        private DeserialiseResult UpgradeSettings(EnhanceProfileConfiguration profile, string suffix, string section_name, PrimaryMetaSettings parent_meta)
        {
            var result = new DeserialiseResult();

            try
            {
                _logger.LogDebug($"Checking if any Enhancement Profile setting upgrades need to be applied. Upgrading from {FormatBuildVersion(parent_meta.BuildVersion)} to {PrimaryMetaSettings.CurrentBuildVersion}");

                // Below this build, resizing was one ResizeFactor text and splitting was a
                // SplitPercentage with a SplitHorizontal flag; both are rewritten into the current
                // properties and the old keys removed.
                if (parent_meta.BuildVersion < 3174)
                {
                    if (_config.SettingExists($"{section_name}", "ResizeFactor" + suffix))
                    {
                        // Trimmed so that a whitespace-only value counts as empty and is skipped,
                        // which also leaves that key in the store.
                        var resize_factor = _config.GetSetting($"{section_name}", "ResizeFactor" + suffix, string.Empty).Trim();

                        if (!string.IsNullOrEmpty(resize_factor))
                        {
                            _logger.LogDebug($"Converting the ResizeFactor setting to new resize settings format: '{resize_factor}'");

                            // The legacy key is removed only when conversion succeeds; a value
                            // that fails stays in the store, and the resize properties keep
                            // whatever the conversion assigned before it failed.
                            if (TransformResizeFactorSetting(resize_factor, profile))
                            {
                                // Resize is recomputed from the converted values: on when a resize
                                // mode other than Off is set or DPI rescaling is on, so "50%" sets
                                // Percentage and Resize becomes true.
                                profile.Resize = profile.ResizeImageMode != ResizeUnits.Off || profile.RescaleDPI == true;

                                // remove legacy setting
                                _logger.LogDebug($"Removing old ResizeFactor setting");

                                _config.RemoveSetting($"{section_name}", "ResizeFactor" + suffix);
                            }
                        }
                    }

                    // The direction flag defaults to true, so a missing SplitHorizontal sends the
                    // percentage to RowSplits; the two reads below are exact opposites, so exactly
                    // one list is replaced. Example: SplitPercentage=40 with SplitHorizontal=false
                    // gives ColumnSplits [40] and leaves RowSplits as loaded.
                    if (_config.SettingExists($"{section_name}", "SplitPercentage" + suffix))
                    {
                        if (_config.GetSetting($"{section_name}", "SplitHorizontal" + suffix, true))
                        {
                            profile.RowSplits = new List<decimal> { _config.GetSetting($"{section_name}", "SplitPercentage" + suffix, 0) };
                        }

                        if (!_config.GetSetting($"{section_name}", "SplitHorizontal" + suffix, true))
                        {
                            profile.ColumnSplits = new List<decimal> { _config.GetSetting($"{section_name}", "SplitPercentage" + suffix, 0) };
                        }

                        // Splitting is switched on whenever the legacy percentage key existed,
                        // whatever its value, and both legacy keys are then removed.
                        profile.SplitImage = true;

                        _config.RemoveSetting($"{section_name}", "SplitPercentage" + suffix);
                        _config.RemoveSetting($"{section_name}", "SplitHorizontal" + suffix);
                    }
                }

                // Below this build, deskewing was a Deskew on/off flag plus a DeskewType text, and
                // both collapse into the single DeskewType enum property. The flag defaults to
                // true, so a missing Deskew key still yields Fax or Normal.
                if (parent_meta.BuildVersion < 3297)
                {
                    if (_config.GetSetting($"{section_name}", "Deskew" + suffix, true))
                    {
                        // The old DeskewType is read as text here, unlike the integer read in
                        // Deserialise; only "Fax" in any letter case under the current culture
                        // selects Fax, and any other text or a missing key gives Normal.
                        var fax_deskew = System.String.Equals(_config.GetSetting($"{section_name}", "DeskewType" + suffix, "Normal"), "Fax", System.StringComparison.CurrentCultureIgnoreCase);
                        profile.DeskewType = fax_deskew ? DeskewTypes.Fax : DeskewTypes.Normal;
                    }
                    else
                    {
                        profile.DeskewType = DeskewTypes.Off;
                    }

                    // Both keys are removed, DeskewType included, so the converted value lives
                    // only in the profile until Serialise is next called for it and writes
                    // DeskewType as an integer.
                    _config.RemoveSetting($"{section_name}", "Deskew" + suffix);
                    _config.RemoveSetting($"{section_name}", "DeskewType" + suffix);
                }
            }
            catch (System.Exception ex)
            {
                _logger.LogError("{ex}", ex);
                // The message reaches the caller through the result instead of a rethrow, so
                // Deserialise still returns normally with the loaded values and any upgrades made
                // before the failure.
                result.ErrorMessages.Add(ex.Message);
            }

            return result;
        }

        /// <summary>
        /// Legacy images "## x ## px" / "## x ## dpi" / "## x ##" / "Letter"
        /// Should now be "## x ## pixels" / "## x ## dpi" / "Letter" / "## %"
        /// Transforms values of resize_factor into values for the Enhanced Profile's resize settings
        /// </summary>
        internal bool TransformResizeFactorSetting(string resize_factor, EnhanceProfileConfiguration profile)
        {
            // Parses one legacy ResizeFactor text and writes the matching resize properties,
            // returning false when the text fits no known form or a number fails to parse. Lock
            // ratio starts out true, and only the pixel and two-value percentage forms can clear
            // it. Properties assigned before a failure keep their values, since nothing is rolled
            // back.
            try
            {
                profile.ResizeImageLockRatio = true;

                // Empty input counts as success with only the lock ratio changed; UpgradeSettings
                // skips empty values before calling.
                if (string.IsNullOrEmpty(resize_factor))
                {
                    return true;
                }

                // A comma marks the two-value forms, width then height; any part count other than
                // two is refused, so "1,2,3" returns false.
                if (resize_factor.Contains(','))
                {
                    var values = resize_factor.Split(',');

                    if (values.Length == 2)
                    {
                        values[0] = values[0].Trim();
                        values[1] = values[1].Trim();

                        // The unit is taken from the first part only: "200px, 100px" trims to
                        // "200px" and "100px", picks pixels, strips the suffixes and gives width
                        // 200, height 100 and lock ratio off because they differ. The second
                        // part's suffix is not tested, so "200px,100" parses the same way.
                        if (values[0].EndsWith("p", System.StringComparison.InvariantCultureIgnoreCase) || values[0].EndsWith("px", System.StringComparison.InvariantCultureIgnoreCase))
                        {
                            profile.ResizeImageMode = ResizeUnits.Pixels;
                            profile.ResizeImageWidth = int.Parse(values[0].ToLowerInvariant().Replace("px", string.Empty).Replace("p", string.Empty));
                            profile.ResizeImageHeight = int.Parse(values[1].ToLowerInvariant().Replace("px", string.Empty).Replace("p", string.Empty));
                            profile.ResizeImageLockRatio = profile.ResizeImageWidth == profile.ResizeImageHeight;

                            // legacy format was ## x ##, new format is ## x ## px
                        }
                        else if (values[0].EndsWith("d", System.StringComparison.InvariantCultureIgnoreCase) || values[0].EndsWith("dpi", System.StringComparison.InvariantCultureIgnoreCase))
                        {
                            // The DPI form sets only the rescale values: "300dpi,300dpi" gives 300
                            // by 300, leaves ResizeImageMode as it was and keeps the lock ratio
                            // true.
                            profile.RescaleDPI = true;
                            profile.RescaleDPIHorizontal = int.Parse(values[0].ToLowerInvariant().Replace("dpi", string.Empty).Replace("d", string.Empty));
                            profile.RescaleDPIVertical = int.Parse(values[1].ToLowerInvariant().Replace("dpi", string.Empty).Replace("d", string.Empty));

                            // new format is ## x ## dpi, neither old or new can be mixed with other formats
                        }
                        else if (values[0].Contains('%') || (int.TryParse(values[0], out var percentage) && percentage >= 0))
                        {
                            // Reached when the first part holds a percent sign or parses as a
                            // non-negative integer, so "50%,75%" gives width 50, height 75 and
                            // lock ratio off; a negative bare number such as "-5,10" matches no
                            // branch and returns false.
                            profile.ResizeImageMode = ResizeUnits.Percentage;
                            profile.ResizeImageWidth = int.Parse(values[0].Replace("%", string.Empty));
                            profile.ResizeImageHeight = int.Parse(values[1].Replace("%", string.Empty));
                            profile.ResizeImageLockRatio = profile.ResizeImageWidth == profile.ResizeImageHeight;

                            // new format is ## x ##, format with % is also supported, percentages only
                        }
                        else
                        {
                            // likely corrupt, so exit
                            return false;
                        }
                    }
                    else
                    {
                        // likely corrupt, so exit
                        return false;
                    }
                }
                else
                {
                    // Without a comma the value is one percentage used for both sides, so "75" or
                    // "75%" gives 75 by 75 with the lock ratio on.
                    if (resize_factor.Contains('%') || (int.TryParse(resize_factor, out var percentage) && percentage >= 0))
                    {
                        profile.ResizeImageMode = ResizeUnits.Percentage;
                        profile.ResizeImageWidth = int.Parse(resize_factor.Replace("%", string.Empty));
                        profile.ResizeImageHeight = profile.ResizeImageWidth;
                        profile.ResizeImageLockRatio = true;

                        // new format is ##%, support for no % sign for compatibility
                    }
                    else
                    {
                        // Anything else is looked up as a paper size name such as "Letter"; a
                        // lookup that returns Custom is treated as unknown and the method returns
                        // false.
                        var paper_size = Drawing.StandardPaperSizes.GetPaperSizeFromName(resize_factor);

                        if (paper_size != Drawing.PaperSizes.Custom)
                        {
                            profile.ResizeImageMode = ResizeUnits.PaperSize;
                            profile.ResizeImagePaperSize = paper_size;

                            // new format is PaperSize.Letter or similar
                        }
                        else
                        {
                            // likely corrupt, so exit
                            return false;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Parse failures land here, for example "abcp,10p" passes the pixel suffix test
                // but int.Parse of "abc" throws; the error is logged and false returned, after
                // ResizeImageMode has already been set to Pixels.
                _logger.LogError("{ex}", ex);

                return false;
            }

            return true;
        }

        /// <summary>
        /// Deletes every current-format key of the profile at this index from the parent's section,
        /// the same list Serialise writes; legacy keys handled in UpgradeSettings are not in the
        /// list. Keys of other indices are left untouched, so later profiles keep their numbers.
        /// The returned result gets no entries here.
        /// </summary>
        private RemoveObjectResult RemoveEnhanceProfile(int index, string parent_name)
        {
            var removed_result = new RemoveObjectResult();
            var section_name = EnhanceProfileSettingsSection(parent_name);
            var suffix = $"{index}";

            _config.RemoveSetting($"{section_name}", "AdjustBrightness" + suffix);
            _config.RemoveSetting($"{section_name}", "AutoBinariseThreshold" + suffix);
            _config.RemoveSetting($"{section_name}", "AutoCropBorderMinimumFillPercent" + suffix);
            _config.RemoveSetting($"{section_name}", "Binarise" + suffix);
            _config.RemoveSetting($"{section_name}", "BlankPageHorizontalAreaPercent" + suffix);
            _config.RemoveSetting($"{section_name}", "BlankPageVerticalAreaPercent" + suffix);
            _config.RemoveSetting($"{section_name}", "BlankPageWhitePercent" + suffix);
            _config.RemoveSetting($"{section_name}", "ColumnSplits" + suffix);
            _config.RemoveSetting($"{section_name}", "CropBorder" + suffix);
            _config.RemoveSetting($"{section_name}", "CropBorderPixels" + suffix);
            _config.RemoveSetting($"{section_name}", "DeleteBlankPages" + suffix);
            _config.RemoveSetting($"{section_name}", "DeskewType" + suffix);
            _config.RemoveSetting($"{section_name}", "Despeckle1" + suffix);
            _config.RemoveSetting($"{section_name}", "Despeckle3" + suffix);
            _config.RemoveSetting($"{section_name}", "DespeckleBitonalImagesOnly" + suffix);
            _config.RemoveSetting($"{section_name}", "EraseBorder" + suffix);
            _config.RemoveSetting($"{section_name}", "EraseBorderPixels" + suffix);
            _config.RemoveSetting($"{section_name}", "ImproveBlankColouredPageDeletion" + suffix);
            _config.RemoveSetting($"{section_name}", "Mirror" + suffix);
            _config.RemoveSetting($"{section_name}", "Negate" + suffix);
            _config.RemoveSetting($"{section_name}", "PageOrder" + suffix);
            _config.RemoveSetting($"{section_name}", "RemoveExtraSeparators" + suffix);
            _config.RemoveSetting($"{section_name}", "RescaleDPI" + suffix);
            _config.RemoveSetting($"{section_name}", "RescaleDPIHorizontal" + suffix);
            _config.RemoveSetting($"{section_name}", "RescaleDPIVertical" + suffix);
            _config.RemoveSetting($"{section_name}", "Resize" + suffix);
            _config.RemoveSetting($"{section_name}", "ResizeImageHeight" + suffix);
            _config.RemoveSetting($"{section_name}", "ResizeImageLockRatio" + suffix);
            _config.RemoveSetting($"{section_name}", "ResizeImageMode" + suffix);
            _config.RemoveSetting($"{section_name}", "ResizeImagePaperSize" + suffix);
            _config.RemoveSetting($"{section_name}", "ResizeImageWidth" + suffix);
            _config.RemoveSetting($"{section_name}", "RotateFirstPageCount" + suffix);
            _config.RemoveSetting($"{section_name}", "RotatePagesAdvanced" + suffix);
            _config.RemoveSetting($"{section_name}", "RotationMethod" + suffix);
            _config.RemoveSetting($"{section_name}", "RowSplits" + suffix);
            _config.RemoveSetting($"{section_name}", "SplitImage" + suffix);
            _config.RemoveSetting($"{section_name}", "UseAutoRotateEnhanced" + suffix);

            return removed_result;
        }
    }
}
