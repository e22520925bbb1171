/*
 * Saves one discovery profile's settings to an INI-style store and reads them back, with each
 * property stored as its own key inside the given section. Both directions build the same key
 * prefix from the profile's index and the parent prefix, so several profiles can share one
 * section, and each key is that prefix plus a property name. Serialise passes the store the
 * default profile's value alongside the current one for every key. Deserialise overwrites every
 * property on the passed profile with the stored value, or with the default's value when the key
 * is absent. The custom search area travels as one comma-separated string, the lookup data source
 * goes through its own serialiser under a nested prefix, and an upgrade step runs after reading
 * only when the parent metadata asks for one.
 */
using PriraTor.Configuration;
using PriraTor.Configuration.Models;
using PriraTor.Settings.NodaTime;
using PriraTor.Settings.Serialisers.Abstractions;
using Microsoft.Extensions.Logging;
using System.Globalization;
using System.Text;

namespace PriraTor.Settings.Serialisers.IniSerialisers;

public partial class IniSerialiser
{
    #region Serialiser

    /// <summary>
    /// Writes every setting of discovery_profile under section_name, keyed by index and
    /// parent_prefix. The keys and formats here must match the reads in Deserialise one for one. A
    /// property added to one method but not the other will either never be stored or never be
    /// restored. The returned result carries only what the nested data source serialiser reports,
    /// because the individual key writes add nothing to it.
    /// </summary>
    internal SerialiseResult Serialise(
        DiscoveryProfileConfiguration discovery_profile,
        int index, string parent_prefix, string section_name)
    {
        // Collects outcomes from nested serialisers. Only the CombineWith call for the lookup data
        // source feeds it.
        var result = new SerialiseResult();

        // Deserialise calls the same helper with the same kind of arguments. A profile written at
        // index n is read back only when Deserialise is called with that same index and parent
        // prefix.
        var index_prefix = DiscoveryProfileSettingPrefix(index, parent_prefix);

        // Key names come from nameof, which yields the bare property name. Renaming a property on
        // DiscoveryProfileConfiguration therefore changes the stored key, and files written before
        // the rename will fall back to the default for it. Each call passes the default profile's
        // value first and the profile's own value second, which leaves any change comparison to
        // the store.
        _config.SaveChangedSetting(section_name, index_prefix + nameof(discovery_profile.Uid), _defaultDiscoveryProfile.Uid, discovery_profile.Uid);
        _config.SaveChangedSetting(section_name, index_prefix + nameof(discovery_profile.CreatedBy), _defaultDiscoveryProfile.CreatedBy, discovery_profile.CreatedBy);

        // Creation and modification times use the date-specific save method, paired with
        // GetDateSetting when reading. DiscoveryDateFrom and DiscoveryDateTo further down go
        // through the plain SaveChangedSetting instead.
        _config.SaveChangedDateSetting(section_name, index_prefix + nameof(discovery_profile.CreatedAt), _defaultDiscoveryProfile.CreatedAt, discovery_profile.CreatedAt);

        // These two keys are the literals ModifiedBy and ModifiedAt rather than nameof of
        // LastModifiedBy and LastModifiedAt. Deserialise reads the same literals, so changing
        // either side alone breaks the round trip for these values.
        _config.SaveChangedSetting(section_name, index_prefix + "ModifiedBy", _defaultDiscoveryProfile.LastModifiedBy, discovery_profile.LastModifiedBy);
        _config.SaveChangedDateSetting(section_name, index_prefix + "ModifiedAt", _defaultDiscoveryProfile.LastModifiedAt, discovery_profile.LastModifiedAt);

        // Enum properties are stored as their integer values, both current and default. Reordering
        // or renumbering the members of any of these enums changes the meaning of numbers already
        // saved in files.
        _config.SaveChangedSetting(section_name, index_prefix + nameof(discovery_profile.ActionType), (int)_defaultDiscoveryProfile.ActionType, (int)discovery_profile.ActionType);
        _config.SaveChangedSetting(section_name, index_prefix + nameof(discovery_profile.AppendToOutput), _defaultDiscoveryProfile.AppendToOutput, discovery_profile.AppendToOutput);
        _config.SaveChangedSetting(section_name, index_prefix + nameof(discovery_profile.BusinessNumberValidationType), (int)_defaultDiscoveryProfile.BusinessNumberValidationType, (int)discovery_profile.BusinessNumberValidationType);
        _config.SaveChangedSetting(section_name, index_prefix + nameof(discovery_profile.ComparisonType), (int)_defaultDiscoveryProfile.ComparisonType, (int)discovery_profile.ComparisonType);

        // The default area is turned into text the same way as the current one, so the store
        // compares two strings of identical format. InvariantCulture always writes a dot as the
        // decimal separator, which keeps it apart from the comma delimiter; under a culture that
        // writes 0,5 the four numbers would split into more parts. For Left 0.1, Top 0.2, Right
        // 0.9 and Bottom 0.8 the value is 0.1,0.2,0.9,0.8.
        var default_custom_search_area = SerialiseDiscoveryCustomSearchArea(_defaultDiscoveryProfile, CultureInfo.InvariantCulture);
        var custom_search_area = SerialiseDiscoveryCustomSearchArea(discovery_profile, CultureInfo.InvariantCulture);
        // The key is named after DiscoveryCustomSearchArea, while the value is built from the
        // CustomSearchArea property. Deserialise reads under the same key.
        _config.SaveChangedSetting(section_name, index_prefix + nameof(discovery_profile.DiscoveryCustomSearchArea), default_custom_search_area, custom_search_area);

        // DiscoveryDateFrom and DiscoveryDateTo use the general overload picked by their type,
        // unlike CreatedAt and LastModifiedAt above. Whatever form that overload writes is what
        // the plain GetSetting calls in Deserialise must read back.
        _config.SaveChangedSetting(section_name, index_prefix + nameof(discovery_profile.DiscoveryDateFrom), _defaultDiscoveryProfile.DiscoveryDateFrom, discovery_profile.DiscoveryDateFrom);
        _config.SaveChangedSetting(section_name, index_prefix + nameof(discovery_profile.DiscoveryDateTo), _defaultDiscoveryProfile.DiscoveryDateTo, discovery_profile.DiscoveryDateTo);
        _config.SaveChangedSetting(section_name, index_prefix + nameof(discovery_profile.DiscoveryInvoiceItemTaxRatePercentage), _defaultDiscoveryProfile.DiscoveryInvoiceItemTaxRatePercentage, discovery_profile.DiscoveryInvoiceItemTaxRatePercentage);
        _config.SaveChangedSetting(section_name, index_prefix + nameof(discovery_profile.DiscoveryInvoiceItemType), (int)_defaultDiscoveryProfile.DiscoveryInvoiceItemType, (int)discovery_profile.DiscoveryInvoiceItemType);
        // The profile's SQL text passes through EscapeText before it is stored, and Deserialise
        // applies UnescapeText after reading. TargetWordContentContains and TargetWordFindRegex
        // follow the same pairing, so changing the escaping means changing all three key pairs
        // together.
        _config.SaveChangedSetting(section_name, index_prefix + nameof(discovery_profile.DiscoveryOdbcSQLStatement), _defaultDiscoveryProfile.DiscoveryOdbcSQLStatement, EscapeText(discovery_profile.DiscoveryOdbcSQLStatement));
        _config.SaveChangedSetting(section_name, index_prefix + nameof(discovery_profile.DiscoverySearchArea), (int)_defaultDiscoveryProfile.DiscoverySearchArea, (int)discovery_profile.DiscoverySearchArea);
        _config.SaveChangedSetting(section_name, index_prefix + nameof(discovery_profile.DiscoverySubstituteOdbcMatchWithColumn), _defaultDiscoveryProfile.DiscoverySubstituteOdbcMatchWithColumn, discovery_profile.DiscoverySubstituteOdbcMatchWithColumn);
        _config.SaveChangedSetting(section_name, index_prefix + nameof(discovery_profile.Enabled), _defaultDiscoveryProfile.Enabled, discovery_profile.Enabled);
        _config.SaveChangedSetting(section_name, index_prefix + nameof(discovery_profile.FoundNearField), _defaultDiscoveryProfile.FoundNearField, discovery_profile.FoundNearField);
        _config.SaveChangedSetting(section_name, index_prefix + nameof(discovery_profile.InputReplaceRegex), _defaultDiscoveryProfile.InputReplaceRegex, discovery_profile.InputReplaceRegex);
        _config.SaveChangedSetting(section_name, index_prefix + nameof(discovery_profile.LeftOperand), _defaultDiscoveryProfile.LeftOperand, discovery_profile.LeftOperand);
        _config.SaveChangedSetting(section_name, index_prefix + nameof(discovery_profile.LocateWordsFromBottom), _defaultDiscoveryProfile.LocateWordsFromBottom, discovery_profile.LocateWordsFromBottom);
        _config.SaveChangedSetting(section_name, index_prefix + nameof(discovery_profile.MinimumNumberOfGapCharacters), _defaultDiscoveryProfile.MinimumNumberOfGapCharacters, discovery_profile.MinimumNumberOfGapCharacters);
        _config.SaveChangedSetting(section_name, index_prefix + nameof(discovery_profile.Name), _defaultDiscoveryProfile.Name, discovery_profile.Name);
        _config.SaveChangedSetting(section_name, index_prefix + nameof(discovery_profile.NumericRangeValidationMaximum), _defaultDiscoveryProfile.NumericRangeValidationMaximum, discovery_profile.NumericRangeValidationMaximum);
        _config.SaveChangedSetting(section_name, index_prefix + nameof(discovery_profile.NumericRangeValidationMinimum), _defaultDiscoveryProfile.NumericRangeValidationMinimum, discovery_profile.NumericRangeValidationMinimum);
        _config.SaveChangedSetting(section_name, index_prefix + nameof(discovery_profile.OutputReplaceRegex), _defaultDiscoveryProfile.OutputReplaceRegex, discovery_profile.OutputReplaceRegex);
        _config.SaveChangedSetting(section_name, index_prefix + nameof(discovery_profile.PartialSearchMatch), _defaultDiscoveryProfile.PartialSearchMatch, discovery_profile.PartialSearchMatch);
        _config.SaveChangedSetting(section_name, index_prefix + nameof(discovery_profile.PopulateDiscoverySearchStringsUsingODBC), _defaultDiscoveryProfile.PopulateDiscoverySearchStringsUsingODBC, discovery_profile.PopulateDiscoverySearchStringsUsingODBC);
        _config.SaveChangedSetting(section_name, index_prefix + nameof(discovery_profile.PrependToOutput), _defaultDiscoveryProfile.PrependToOutput, discovery_profile.PrependToOutput);
        _config.SaveChangedSetting(section_name, index_prefix + nameof(discovery_profile.PreferLargestGrossTotalWithMatchingNetOrTaxTotal), _defaultDiscoveryProfile.PreferLargestGrossTotalWithMatchingNetOrTaxTotal, discovery_profile.PreferLargestGrossTotalWithMatchingNetOrTaxTotal);
        // The lookup rebuild option is an enum too, so it is written as its integer value like the
        // others.
        _config.SaveChangedSetting(section_name, index_prefix + nameof(discovery_profile.RebuildDiscoveryOdbcLookupList), (int)_defaultDiscoveryProfile.RebuildDiscoveryOdbcLookupList, (int)discovery_profile.RebuildDiscoveryOdbcLookupList);
        _config.SaveChangedSetting(section_name, index_prefix + nameof(discovery_profile.RemoveWordsMatching), _defaultDiscoveryProfile.RemoveWordsMatching, discovery_profile.RemoveWordsMatching);
        _config.SaveChangedSetting(section_name, index_prefix + nameof(discovery_profile.ResultIncludesFoundSearchTerms), _defaultDiscoveryProfile.ResultIncludesFoundSearchTerms, discovery_profile.ResultIncludesFoundSearchTerms);
        _config.SaveChangedSetting(section_name, index_prefix + nameof(discovery_profile.ResultWordsStopAtGap), _defaultDiscoveryProfile.ResultWordsStopAtGap, discovery_profile.ResultWordsStopAtGap);
        _config.SaveChangedSetting(section_name, index_prefix + nameof(discovery_profile.RightOperand), _defaultDiscoveryProfile.RightOperand, discovery_profile.RightOperand);
        _config.SaveChangedSetting(section_name, index_prefix + nameof(discovery_profile.SearchTerms), _defaultDiscoveryProfile.SearchTerms, discovery_profile.SearchTerms);
        _config.SaveChangedSetting(section_name, index_prefix + nameof(discovery_profile.SearchType), (int)_defaultDiscoveryProfile.SearchType, (int)discovery_profile.SearchType);
        _config.SaveChangedSetting(section_name, index_prefix + nameof(discovery_profile.SimpleSearchStringDelimiters), _defaultDiscoveryProfile.SimpleSearchStringDelimiters, discovery_profile.SimpleSearchStringDelimiters);
        // SkipRegex is the only property saved with the multi-line method. It is matched by
        // GetMultiLineSetting in Deserialise.
        _config.SaveChangedMultiLineSetting(section_name, index_prefix + nameof(discovery_profile.SkipRegex), _defaultDiscoveryProfile.SkipRegex, discovery_profile.SkipRegex);
        _config.SaveChangedSetting(section_name, index_prefix + nameof(discovery_profile.SkipWordsContaining), _defaultDiscoveryProfile.SkipWordsContaining, discovery_profile.SkipWordsContaining);
        _config.SaveChangedSetting(section_name, index_prefix + nameof(discovery_profile.TargetReturnLineCount), _defaultDiscoveryProfile.TargetReturnLineCount, discovery_profile.TargetReturnLineCount);
        _config.SaveChangedSetting(section_name, index_prefix + nameof(discovery_profile.TargetReturnWordCount), _defaultDiscoveryProfile.TargetReturnWordCount, discovery_profile.TargetReturnWordCount);
        _config.SaveChangedSetting(section_name, index_prefix + nameof(discovery_profile.TargetWordContains), _defaultDiscoveryProfile.TargetWordContains, discovery_profile.TargetWordContains);
        _config.SaveChangedSetting(section_name, index_prefix + nameof(discovery_profile.TargetWordContentContains), _defaultDiscoveryProfile.TargetWordContentContains, EscapeText(discovery_profile.TargetWordContentContains));
        _config.SaveChangedSetting(section_name, index_prefix + nameof(discovery_profile.TargetWordDataType), (int)_defaultDiscoveryProfile.TargetWordDataType, (int)discovery_profile.TargetWordDataType);
        _config.SaveChangedSetting(section_name, index_prefix + nameof(discovery_profile.TargetWordFindRegex), _defaultDiscoveryProfile.TargetWordFindRegex, EscapeText(discovery_profile.TargetWordFindRegex));
        _config.SaveChangedSetting(section_name, index_prefix + nameof(discovery_profile.TargetWordInstanceNumberDesign), _defaultDiscoveryProfile.TargetWordInstanceNumberDesign, discovery_profile.TargetWordInstanceNumberDesign);
        _config.SaveChangedSetting(section_name, index_prefix + nameof(discovery_profile.TargetWordInstanceNumberRuntime), _defaultDiscoveryProfile.TargetWordInstanceNumberRuntime, discovery_profile.TargetWordInstanceNumberRuntime);
        _config.SaveChangedSetting(section_name, index_prefix + nameof(discovery_profile.WordInstanceSearchSpansPages), _defaultDiscoveryProfile.WordInstanceSearchSpansPages, discovery_profile.WordInstanceSearchSpansPages);
        _config.SaveChangedSetting(section_name, index_prefix + nameof(discovery_profile.TargetWordMaximumHeight), _defaultDiscoveryProfile.TargetWordMaximumHeight, discovery_profile.TargetWordMaximumHeight);
        _config.SaveChangedSetting(section_name, index_prefix + nameof(discovery_profile.TargetWordMaximumLength), _defaultDiscoveryProfile.TargetWordMaximumLength, discovery_profile.TargetWordMaximumLength);
        _config.SaveChangedSetting(section_name, index_prefix + nameof(discovery_profile.TargetWordMinimumHeight), _defaultDiscoveryProfile.TargetWordMinimumHeight, discovery_profile.TargetWordMinimumHeight);
        _config.SaveChangedSetting(section_name, index_prefix + nameof(discovery_profile.TargetWordMinimumLength), _defaultDiscoveryProfile.TargetWordMinimumLength, discovery_profile.TargetWordMinimumLength);
        _config.SaveChangedSetting(section_name, index_prefix + nameof(discovery_profile.TargetWordSearchDirection), (int)_defaultDiscoveryProfile.TargetWordSearchDirection, (int)discovery_profile.TargetWordSearchDirection);
        _config.SaveChangedSetting(section_name, index_prefix + nameof(discovery_profile.TargetWordUseFindRegex), _defaultDiscoveryProfile.TargetWordUseFindRegex, discovery_profile.TargetWordUseFindRegex);
        _config.SaveChangedSetting(section_name, index_prefix + nameof(discovery_profile.TargetWordValidationRegex), _defaultDiscoveryProfile.TargetWordValidationRegex, discovery_profile.TargetWordValidationRegex);
        _config.SaveChangedSetting(section_name, index_prefix + nameof(discovery_profile.UseDiscoveryOdbcSearchStringsAsRegex), _defaultDiscoveryProfile.UseDiscoveryOdbcSearchStringsAsRegex, discovery_profile.UseDiscoveryOdbcSearchStringsAsRegex);
        _config.SaveChangedSetting(section_name, index_prefix + nameof(discovery_profile.UseInputReplaceRegex), _defaultDiscoveryProfile.UseInputReplaceRegex, discovery_profile.UseInputReplaceRegex);
        _config.SaveChangedSetting(section_name, index_prefix + nameof(discovery_profile.UseOcrTextForLeftOperand), _defaultDiscoveryProfile.UseOcrTextForLeftOperand, discovery_profile.UseOcrTextForLeftOperand);
        _config.SaveChangedSetting(section_name, index_prefix + nameof(discovery_profile.UseOutputReplaceRegex), _defaultDiscoveryProfile.UseOutputReplaceRegex, discovery_profile.UseOutputReplaceRegex);
        _config.SaveChangedSetting(section_name, index_prefix + nameof(discovery_profile.UseSearchTermsAsRegex), _defaultDiscoveryProfile.UseSearchTermsAsRegex, discovery_profile.UseSearchTermsAsRegex);
        _config.SaveChangedSetting(section_name, index_prefix + nameof(discovery_profile.UseSkipRegex), _defaultDiscoveryProfile.UseSkipRegex, discovery_profile.UseSkipRegex);
        _config.SaveChangedSetting(section_name, index_prefix + nameof(discovery_profile.ValidResultsFilter), (int)_defaultDiscoveryProfile.ValidResultsFilter, (int)discovery_profile.ValidResultsFilter);
        _config.SaveChangedSetting(section_name, index_prefix + nameof(discovery_profile.WordPositionDataTypeOption), (int)_defaultDiscoveryProfile.WordPositionDataTypeOption, (int)discovery_profile.WordPositionDataTypeOption);
        _config.SaveChangedSetting(section_name, index_prefix + nameof(discovery_profile.WordPositionMaxLength), _defaultDiscoveryProfile.WordPositionMaxLength, discovery_profile.WordPositionMaxLength);
        _config.SaveChangedSetting(section_name, index_prefix + nameof(discovery_profile.WordPositionMinLength), _defaultDiscoveryProfile.WordPositionMinLength, discovery_profile.WordPositionMinLength);
        _config.SaveChangedSetting(section_name, index_prefix + nameof(discovery_profile.WordPositionSearchNumberLimit), _defaultDiscoveryProfile.WordPositionSearchNumberLimit, discovery_profile.WordPositionSearchNumberLimit);
        _config.SaveChangedSetting(section_name, index_prefix + nameof(discovery_profile.WordPositionYOption), _defaultDiscoveryProfile.WordPositionYOption, discovery_profile.WordPositionYOption);

        // The lookup data source is written by its own serialiser under a nested prefix made of
        // this profile's prefix, the property name and a trailing dot. Its keys therefore sit in
        // the same section beside this profile's keys without clashing. Its result is the only
        // thing folded into this method's result.
        result.CombineWith(DataSourceConnectionSettingsSerialiser.Serialise(discovery_profile.LookupDataSource, 
                                                                            SettingNameFormatters.CreatePrefix(index_prefix + nameof(discovery_profile.LookupDataSource) + "."), 
                                                                            section_name, _config));


        return result;
    }

    #endregion Serialiser

    #region Deserialiser

    /// <summary>
    /// Reads every setting for the profile at index into the passed discovery_profile, replacing
    /// each property in place. A key missing from the store yields the default profile's value, so
    /// a value already on the object is overwritten rather than kept. parent_meta goes to the
    /// nested data source reader and also decides whether the upgrade pass runs once everything has
    /// been read.
    /// </summary>
    internal DeserialiseResult Deserialise(DiscoveryProfileConfiguration discovery_profile,
                                        int index, string parent_prefix, string section_name,
                                        PrimaryMetaSettings parent_meta)
    {
        // Accumulates the outcomes of the search area parse, the lookup data source read and the
        // optional upgrade. The plain property reads add nothing to it.
        var result = new DeserialiseResult();
        // Must produce the same prefix Serialise used for this profile. Otherwise every lookup
        // below misses and each property comes back as its default.
        var index_prefix = DiscoveryProfileSettingPrefix(index, parent_prefix);

        // Each read passes the default profile's value as the fallback, so an empty or fresh store
        // yields a copy of the default profile's scalar values.
        discovery_profile.Uid = _config.GetSetting(section_name, index_prefix + nameof(discovery_profile.Uid), _defaultDiscoveryProfile.Uid);
        discovery_profile.CreatedBy = _config.GetSetting(section_name, index_prefix + nameof(discovery_profile.CreatedBy), _defaultDiscoveryProfile.CreatedBy);
        // Dates are read with GetDateSetting to match SaveChangedDateSetting in Serialise.
        discovery_profile.CreatedAt = _config.GetDateSetting(section_name, index_prefix + nameof(discovery_profile.CreatedAt), _defaultDiscoveryProfile.CreatedAt);
        // The literal ModifiedBy key matches Serialise, not the property name. ModifiedAt below
        // follows the same rule.
        discovery_profile.LastModifiedBy = _config.GetSetting(section_name, index_prefix + "ModifiedBy", _defaultDiscoveryProfile.LastModifiedBy);

        discovery_profile.LastModifiedAt = _config.GetDateSetting(section_name, index_prefix + "ModifiedAt", _defaultDiscoveryProfile.LastModifiedAt);

        // The stored integer is cast straight to the enum type. C# does not check such casts, so
        // an integer with no matching member becomes an unnamed enum value rather than the
        // default. Every other enum read below behaves the same way.
        discovery_profile.ActionType = (DiscoveryActionTypes)_config.GetSetting(section_name, index_prefix + nameof(discovery_profile.ActionType), (int)_defaultDiscoveryProfile.ActionType);

        discovery_profile.AppendToOutput = _config.GetSetting(section_name, index_prefix + nameof(discovery_profile.AppendToOutput), _defaultDiscoveryProfile.AppendToOutput);

        discovery_profile.BusinessNumberValidationType = (BusinessNumberValidationTypes)_config.GetSetting(section_name, index_prefix + nameof(discovery_profile.BusinessNumberValidationType), (int)_defaultDiscoveryProfile.BusinessNumberValidationType);

        discovery_profile.ComparisonType = (DiscoveryComparisonsTypes)_config.GetSetting(section_name, index_prefix + nameof(discovery_profile.ComparisonType), (int)_defaultDiscoveryProfile.ComparisonType);

        // The fallback is the default area in its text form. A missing key therefore goes through
        // the same parse path as a stored one and ends up with the default's four numbers.
        var default_custom_search_area = SerialiseDiscoveryCustomSearchArea(_defaultDiscoveryProfile, CultureInfo.InvariantCulture);
        var custom_search_area = _config.GetSetting(section_name, index_prefix + nameof(discovery_profile.DiscoveryCustomSearchArea), default_custom_search_area);
        // CustomSearchArea on the profile is set inside this call. Nothing else in this method
        // assigns it.
        result.CombineWith(DeserialiseDiscoveryCustomSearchArea(discovery_profile, custom_search_area, CultureInfo.InvariantCulture));

        discovery_profile.DiscoveryDateFrom = _config.GetSetting(section_name, index_prefix + nameof(discovery_profile.DiscoveryDateFrom), _defaultDiscoveryProfile.DiscoveryDateFrom);
        discovery_profile.DiscoveryDateTo = _config.GetSetting(section_name, index_prefix + nameof(discovery_profile.DiscoveryDateTo), _defaultDiscoveryProfile.DiscoveryDateTo);
        discovery_profile.DiscoveryInvoiceItemTaxRatePercentage = _config.GetSetting(section_name, index_prefix + nameof(discovery_profile.DiscoveryInvoiceItemTaxRatePercentage), _defaultDiscoveryProfile.DiscoveryInvoiceItemTaxRatePercentage);

        discovery_profile.DiscoveryInvoiceItemType = (InvoiceItemTypes)_config.GetSetting(section_name, index_prefix + nameof(discovery_profile.DiscoveryInvoiceItemType), (int)_defaultDiscoveryProfile.DiscoveryInvoiceItemType);
        // UnescapeText is applied to whatever GetSetting returns, including the fallback default
        // when the key is absent.
        discovery_profile.DiscoveryOdbcSQLStatement = UnescapeText(_config.GetSetting(section_name, index_prefix + nameof(discovery_profile.DiscoveryOdbcSQLStatement), _defaultDiscoveryProfile.DiscoveryOdbcSQLStatement));
        discovery_profile.DiscoverySearchArea = (DiscoveryAreas)_config.GetSetting(section_name, index_prefix + nameof(discovery_profile.DiscoverySearchArea), (int)_defaultDiscoveryProfile.DiscoverySearchArea);
        discovery_profile.DiscoverySubstituteOdbcMatchWithColumn = _config.GetSetting(section_name, index_prefix + nameof(discovery_profile.DiscoverySubstituteOdbcMatchWithColumn), _defaultDiscoveryProfile.DiscoverySubstituteOdbcMatchWithColumn);
        discovery_profile.Enabled = _config.GetSetting(section_name, index_prefix + nameof(discovery_profile.Enabled), _defaultDiscoveryProfile.Enabled);
        discovery_profile.FoundNearField = _config.GetSetting(section_name, index_prefix + nameof(discovery_profile.FoundNearField), _defaultDiscoveryProfile.FoundNearField);
        discovery_profile.InputReplaceRegex = _config.GetSetting(section_name, index_prefix + nameof(discovery_profile.InputReplaceRegex), _defaultDiscoveryProfile.InputReplaceRegex);
        discovery_profile.LeftOperand = _config.GetSetting(section_name, index_prefix + nameof(discovery_profile.LeftOperand), _defaultDiscoveryProfile.LeftOperand);
        discovery_profile.LocateWordsFromBottom = _config.GetSetting(section_name, index_prefix + nameof(discovery_profile.LocateWordsFromBottom), _defaultDiscoveryProfile.LocateWordsFromBottom);
        discovery_profile.MinimumNumberOfGapCharacters = _config.GetSetting(section_name, index_prefix + nameof(discovery_profile.MinimumNumberOfGapCharacters), _defaultDiscoveryProfile.MinimumNumberOfGapCharacters);
        discovery_profile.Name = _config.GetSetting(section_name, index_prefix + nameof(discovery_profile.Name), _defaultDiscoveryProfile.Name);
        discovery_profile.NumericRangeValidationMaximum = _config.GetSetting(section_name, index_prefix + nameof(discovery_profile.NumericRangeValidationMaximum), _defaultDiscoveryProfile.NumericRangeValidationMaximum);
        discovery_profile.NumericRangeValidationMinimum = _config.GetSetting(section_name, index_prefix + nameof(discovery_profile.NumericRangeValidationMinimum), _defaultDiscoveryProfile.NumericRangeValidationMinimum);
        discovery_profile.OutputReplaceRegex = _config.GetSetting(section_name, index_prefix + nameof(discovery_profile.OutputReplaceRegex), _defaultDiscoveryProfile.OutputReplaceRegex);
        discovery_profile.PartialSearchMatch = _config.GetSetting(section_name, index_prefix + nameof(discovery_profile.PartialSearchMatch), _defaultDiscoveryProfile.PartialSearchMatch);
        discovery_profile.PopulateDiscoverySearchStringsUsingODBC = _config.GetSetting(section_name, index_prefix + nameof(discovery_profile.PopulateDiscoverySearchStringsUsingODBC), _defaultDiscoveryProfile.PopulateDiscoverySearchStringsUsingODBC);
        discovery_profile.PrependToOutput = _config.GetSetting(section_name, index_prefix + nameof(discovery_profile.PrependToOutput), _defaultDiscoveryProfile.PrependToOutput);
        discovery_profile.PreferLargestGrossTotalWithMatchingNetOrTaxTotal = _config.GetSetting(section_name, index_prefix + nameof(discovery_profile.PreferLargestGrossTotalWithMatchingNetOrTaxTotal), _defaultDiscoveryProfile.PreferLargestGrossTotalWithMatchingNetOrTaxTotal);

        // The stored integer is cast to OdbcLookupTypes without a range check, like the other enum
        // reads.
        discovery_profile.RebuildDiscoveryOdbcLookupList = (OdbcLookupTypes)_config.GetSetting(section_name, index_prefix + nameof(discovery_profile.RebuildDiscoveryOdbcLookupList), (int)_defaultDiscoveryProfile.RebuildDiscoveryOdbcLookupList);

        discovery_profile.RemoveWordsMatching = _config.GetSetting(section_name, index_prefix + nameof(discovery_profile.RemoveWordsMatching), _defaultDiscoveryProfile.RemoveWordsMatching);
        discovery_profile.ResultIncludesFoundSearchTerms = _config.GetSetting(section_name, index_prefix + nameof(discovery_profile.ResultIncludesFoundSearchTerms), _defaultDiscoveryProfile.ResultIncludesFoundSearchTerms);
        discovery_profile.ResultWordsStopAtGap = _config.GetSetting(section_name, index_prefix + nameof(discovery_profile.ResultWordsStopAtGap), _defaultDiscoveryProfile.ResultWordsStopAtGap);
        discovery_profile.RightOperand = _config.GetSetting(section_name, index_prefix + nameof(discovery_profile.RightOperand), _defaultDiscoveryProfile.RightOperand);
        discovery_profile.SearchTerms = _config.GetSetting(section_name, index_prefix + nameof(discovery_profile.SearchTerms), _defaultDiscoveryProfile.SearchTerms);

        discovery_profile.SearchType = (DiscoverySearchTypes)_config.GetSetting(section_name, index_prefix + nameof(discovery_profile.SearchType), (int)_defaultDiscoveryProfile.SearchType);

        discovery_profile.SimpleSearchStringDelimiters = _config.GetSetting(section_name, index_prefix + nameof(discovery_profile.SimpleSearchStringDelimiters), _defaultDiscoveryProfile.SimpleSearchStringDelimiters);
        // The multi-line getter matches SaveChangedMultiLineSetting in Serialise. Reading this key
        // with the plain getter would not be the same pairing.
        discovery_profile.SkipRegex = _config.GetMultiLineSetting(section_name, index_prefix + nameof(discovery_profile.SkipRegex), _defaultDiscoveryProfile.SkipRegex);
        discovery_profile.SkipWordsContaining = _config.GetSetting(section_name, index_prefix + nameof(discovery_profile.SkipWordsContaining), _defaultDiscoveryProfile.SkipWordsContaining);
        discovery_profile.TargetReturnLineCount = _config.GetSetting(section_name, index_prefix + nameof(discovery_profile.TargetReturnLineCount), _defaultDiscoveryProfile.TargetReturnLineCount);
        discovery_profile.TargetReturnWordCount = _config.GetSetting(section_name, index_prefix + nameof(discovery_profile.TargetReturnWordCount), _defaultDiscoveryProfile.TargetReturnWordCount);
        discovery_profile.TargetWordContains = _config.GetSetting(section_name, index_prefix + nameof(discovery_profile.TargetWordContains), _defaultDiscoveryProfile.TargetWordContains);
        // UnescapeText reverses the EscapeText applied when this value was saved.
        // TargetWordFindRegex below is handled the same way.
        discovery_profile.TargetWordContentContains = UnescapeText(_config.GetSetting(section_name, index_prefix + nameof(discovery_profile.TargetWordContentContains), _defaultDiscoveryProfile.TargetWordContentContains));

        discovery_profile.TargetWordDataType = (TargetWordDataTypes)_config.GetSetting(section_name, index_prefix + nameof(discovery_profile.TargetWordDataType), (int)_defaultDiscoveryProfile.TargetWordDataType);

        discovery_profile.TargetWordFindRegex = UnescapeText(_config.GetSetting(section_name, index_prefix + nameof(discovery_profile.TargetWordFindRegex), _defaultDiscoveryProfile.TargetWordFindRegex));
        discovery_profile.TargetWordInstanceNumberDesign = _config.GetSetting(section_name, index_prefix + nameof(discovery_profile.TargetWordInstanceNumberDesign), _defaultDiscoveryProfile.TargetWordInstanceNumberDesign);
        discovery_profile.TargetWordInstanceNumberRuntime = _config.GetSetting(section_name, index_prefix + nameof(discovery_profile.TargetWordInstanceNumberRuntime), _defaultDiscoveryProfile.TargetWordInstanceNumberRuntime);
        discovery_profile.WordInstanceSearchSpansPages = _config.GetSetting(section_name, index_prefix + nameof(discovery_profile.WordInstanceSearchSpansPages), _defaultDiscoveryProfile.WordInstanceSearchSpansPages);
        discovery_profile.TargetWordMaximumHeight = _config.GetSetting(section_name, index_prefix + nameof(discovery_profile.TargetWordMaximumHeight), _defaultDiscoveryProfile.TargetWordMaximumHeight);
        discovery_profile.TargetWordMaximumLength = _config.GetSetting(section_name, index_prefix + nameof(discovery_profile.TargetWordMaximumLength), _defaultDiscoveryProfile.TargetWordMaximumLength);
        discovery_profile.TargetWordMinimumHeight = _config.GetSetting(section_name, index_prefix + nameof(discovery_profile.TargetWordMinimumHeight), _defaultDiscoveryProfile.TargetWordMinimumHeight);
        discovery_profile.TargetWordMinimumLength = _config.GetSetting(section_name, index_prefix + nameof(discovery_profile.TargetWordMinimumLength), _defaultDiscoveryProfile.TargetWordMinimumLength);

        discovery_profile.TargetWordSearchDirection = (TargetWordSearchDirections)_config.GetSetting(section_name, index_prefix + nameof(discovery_profile.TargetWordSearchDirection), (int)_defaultDiscoveryProfile.TargetWordSearchDirection);

        discovery_profile.TargetWordUseFindRegex = _config.GetSetting(section_name, index_prefix + nameof(discovery_profile.TargetWordUseFindRegex), _defaultDiscoveryProfile.TargetWordUseFindRegex);
        discovery_profile.TargetWordValidationRegex = _config.GetSetting(section_name, index_prefix + nameof(discovery_profile.TargetWordValidationRegex), _defaultDiscoveryProfile.TargetWordValidationRegex);
        discovery_profile.UseDiscoveryOdbcSearchStringsAsRegex = _config.GetSetting(section_name, index_prefix + nameof(discovery_profile.UseDiscoveryOdbcSearchStringsAsRegex), _defaultDiscoveryProfile.UseDiscoveryOdbcSearchStringsAsRegex);
        discovery_profile.UseInputReplaceRegex = _config.GetSetting(section_name, index_prefix + nameof(discovery_profile.UseInputReplaceRegex), _defaultDiscoveryProfile.UseInputReplaceRegex);
        discovery_profile.UseOcrTextForLeftOperand = _config.GetSetting(section_name, index_prefix + nameof(discovery_profile.UseOcrTextForLeftOperand), _defaultDiscoveryProfile.UseOcrTextForLeftOperand);
        discovery_profile.UseOutputReplaceRegex = _config.GetSetting(section_name, index_prefix + nameof(discovery_profile.UseOutputReplaceRegex), _defaultDiscoveryProfile.UseOutputReplaceRegex);
        discovery_profile.UseSearchTermsAsRegex = _config.GetSetting(section_name, index_prefix + nameof(discovery_profile.UseSearchTermsAsRegex), _defaultDiscoveryProfile.UseSearchTermsAsRegex);
        discovery_profile.UseSkipRegex = _config.GetSetting(section_name, index_prefix + nameof(discovery_profile.UseSkipRegex), _defaultDiscoveryProfile.UseSkipRegex);

        discovery_profile.ValidResultsFilter = (DiscoveryResultFilters)_config.GetSetting(section_name, index_prefix + nameof(discovery_profile.ValidResultsFilter), (int)_defaultDiscoveryProfile.ValidResultsFilter);

        discovery_profile.WordPositionDataTypeOption = (TargetDataTypes)_config.GetSetting(section_name, index_prefix + nameof(discovery_profile.WordPositionDataTypeOption), (int)_defaultDiscoveryProfile.WordPositionDataTypeOption);

        discovery_profile.WordPositionMaxLength = _config.GetSetting(section_name, index_prefix + nameof(discovery_profile.WordPositionMaxLength), _defaultDiscoveryProfile.WordPositionMaxLength);
        discovery_profile.WordPositionMinLength = _config.GetSetting(section_name, index_prefix + nameof(discovery_profile.WordPositionMinLength), _defaultDiscoveryProfile.WordPositionMinLength);
        discovery_profile.WordPositionSearchNumberLimit = _config.GetSetting(section_name, index_prefix + nameof(discovery_profile.WordPositionSearchNumberLimit), _defaultDiscoveryProfile.WordPositionSearchNumberLimit);
        discovery_profile.WordPositionYOption = _config.GetSetting(section_name, index_prefix + nameof(discovery_profile.WordPositionYOption), _defaultDiscoveryProfile.WordPositionYOption);

        // A fresh DataSourceConnectionSettings is assigned to LookupDataSource inside the argument
        // list. The assignment expression yields that same new object, so the nested deserialiser
        // fills the instance the profile now holds, and any previous lookup source is discarded.
        // The nested prefix is built exactly as in Serialise.
        result.CombineWith(DataSourceConnectionSettingsSerialiser.Deserialise(discovery_profile.LookupDataSource = new DataSourceConnectionSettings(),
                                                                              SettingNameFormatters.CreatePrefix(index_prefix + nameof(discovery_profile.LookupDataSource) + "."),
                                                                              section_name, parent_meta, _config));

        // The upgrade runs last, so it sees the profile with every value already read, including
        // the lookup data source. It is skipped entirely when parent_meta does not report
        // NeedsUpgrade.
        if (parent_meta.NeedsUpgrade)
        {
            // The upgrade gets the same index prefix and section as the reads above, so it
            // addresses the same keys. Its outcome is merged into the result.
            result.CombineWith(UpgradeSettings(discovery_profile, index_prefix, section_name, parent_meta));
        }

        return result;
    }

    /// <summary>
    /// Turns the profile's CustomSearchArea into the text Left,Top,Right,Bottom, formatting each
    /// number with culture_info. Both directions use it for the default value, so the default's
    /// text and the stored text share one format. Being static, it reads nothing from the instance.
    /// </summary>
    private static string SerialiseDiscoveryCustomSearchArea(DiscoveryProfileConfiguration discovery_profile, CultureInfo culture_info)
    {
        var s = new StringBuilder();

        s.Append(discovery_profile.CustomSearchArea.Left.ToString(culture_info));
        s.Append(',');
        s.Append(discovery_profile.CustomSearchArea.Top.ToString(culture_info));
        s.Append(',');
        s.Append(discovery_profile.CustomSearchArea.Right.ToString(culture_info));
        s.Append(',');
        s.Append(discovery_profile.CustomSearchArea.Bottom.ToString(culture_info));

        return s.ToString();
    }

    /// <summary>
    /// Parses search_area into the four edges of the profile's CustomSearchArea. Exactly four
    /// numbers are accepted. Any other count, or an exception while building the list, leaves the
    /// profile with a copy of the default area. Problems are only logged as warnings and are never
    /// added to the returned result.
    /// </summary>
    private DeserialiseResult DeserialiseDiscoveryCustomSearchArea(DiscoveryProfileConfiguration discovery_profile, string? search_area, CultureInfo culture_info)
    {
        var result = new DeserialiseResult();

        try
        {
            // The list is built from search_area with a comma delimiter and culture_info. When it
            // holds 0.1, 0.2, 0.9 and 0.8, the area becomes Left 0.1, Top 0.2, Right 0.9 and
            // Bottom 0.8.
            var lst = DeserialiseDecimalListFromString(search_area, ',', culture_info);

            // Only a count of exactly four forms a complete area. The index order must match the
            // writing order in SerialiseDiscoveryCustomSearchArea.
            if (lst.Count == 4)
            {
                // A new DiscoveryCustomSearchArea is built rather than editing the existing one,
                // so the object the profile held before is left untouched.
                discovery_profile.CustomSearchArea = new DiscoveryCustomSearchArea()
                {
                    Left = lst[0],
                    Top = lst[1],
                    Right = lst[2],
                    Bottom = lst[3]
                };

                // Returning here skips the fallback assignment at the end.
                return result;
            }

            // An empty list falls through to the default without a warning. A list of, say, three
            // or five entries logs its count before the same fallback.
            if (lst.Count != 0)
            {
                _logger.LogWarning($"DiscoveryCustomSearchArea of '{search_area}' is invalid as it has {lst.Count} elements. Clearing the setting");
            }
        }
        catch
        {
            // Any exception raised while building the list is caught without keeping its details.
            // Only the raw text is logged, and execution continues to the fallback.
            _logger.LogWarning("DiscoveryCustomSearchArea has an invalid value of '" + search_area + "'. Clearing the setting");
        }

        // Reached on an empty list, a wrong count or an exception. The profile gets the object
        // returned by DeepClone on the default area rather than the default's own reference, so
        // later edits to the profile's area are not made on the instance held by
        // _defaultDiscoveryProfile.
        discovery_profile.CustomSearchArea = _defaultDiscoveryProfile.CustomSearchArea.DeepClone();

        return result;
    }

    #endregion Deserialiser
}
