/*
 * Saves and loads the two discard-pages options as fixed keys in one section, with defaults from
 * _defaultDiscardPagesOptions. After loading, when the parent meta asks for an upgrade, values
 * derived from older keys can replace them.
 */
using PriraTor.Configuration.Models;
using System;


namespace PriraTor.Settings.Serialisers.IniSerialisers;

public partial class IniSerialiser
{
    #region Options Page : Discard Pages

    internal SerialiseResult Serialise(DiscardPagesOptions pages_options, string section_name)
    {
        SerialiseResult result = new();

        _config.SaveChangedSetting(section_name, "DiscardType",
            (int)_defaultDiscardPagesOptions.DiscardType, (int)pages_options.DiscardType);
        _config.SaveChangedSetting(section_name, "PagesToDiscard",
            _defaultDiscardPagesOptions.PagesToDiscard, pages_options.PagesToDiscard);

        return result;
    }

    internal DeserialiseResult Deserialise(DiscardPagesOptions pages_options,
        string section_name, PrimaryMetaSettings parent_meta)
    {
        DeserialiseResult result = new ();

        // The stored int is cast back to DiscardPagesType without checking that it names a member.
        pages_options.DiscardType = (DiscardPagesType)_config.GetSetting(section_name,
            "DiscardType", (int)_defaultDiscardPagesOptions.DiscardType);
        pages_options.PagesToDiscard = _config.GetSetting(section_name, "PagesToDiscard",
            _defaultDiscardPagesOptions.PagesToDiscard);

        // The upgrade runs after the normal read, so any values it derives overwrite the ones just
        // loaded.
        if (parent_meta.NeedsUpgrade)
        {
            result.CombineWith(UpgradeSettings(pages_options, 
                section_name, parent_meta));
        }

        return result;
    }

    private DeserialiseResult UpgradeSettings(DiscardPagesOptions pages_options, 
        string section_name, PrimaryMetaSettings parent_meta)
    {
        DeserialiseResult result = new();  

        // Applies only to settings written by builds before 4148.
        if (parent_meta.BuildVersion < 4148)
        {
            // the old discard pages settings were just counts of first n pages

            int pages_to_discard = _config.GetSetting(section_name, "DiscardNumberOfPages", 1);
            bool now_discard_first = _config.GetSetting(section_name, "DiscardFirstPage", false);
            // The old settings convert only when the DiscardFirstPage flag is set and the count is
            // nonzero; otherwise the loaded values stay. The sign picks the end of the document:
            // -2 gives LastNPages with 2 pages, and 3 gives FirstNPages with 3.
            if(now_discard_first && pages_to_discard != 0)
            {
                pages_options.DiscardType = pages_to_discard > 0 ? 
                    DiscardPagesType.FirstNPages : 
                    DiscardPagesType.LastNPages;
                pages_options.PagesToDiscard = Math.Abs(pages_to_discard);
            }
        }

        return result;
    }
    #endregion
}
