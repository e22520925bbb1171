/*
 * Stores, reads back and removes one cell format as up to three INI keys in a section. Every key
 * name ends in the caller's suffix, so several formats can share a section. Serialise writes the
 * type and keeps only the keys that type uses, removing the others. Deserialise reads the type and
 * builds the matching format. Remove clears all three keys.
 */
using System;
using PriraTor.Configuration.Models;

namespace PriraTor.Settings.Serialisers.IniSerialisers;

/// <summary>
/// Serialise and de-serialise implementations of <see cref="ICellFormat"/>
/// </summary>
internal class CellFormatSerialiser
{
    /// <summary>
    /// The default format supplies the baseline for the type and regex keys. The regex is written
    /// only for Custom and removed for any other type, so an old pattern does not stay beside a
    /// different type.
    /// </summary>
    public void Serialise(ICellFormat cell_format, ICellFormat default_cell_format, IConfigFile config, string section_name, string suffix)
    {
        config.SaveChangedSetting(section_name, $"ValidationType{suffix}", (int) default_cell_format.DataType, (int) cell_format.DataType);
        if (cell_format.DataType == CellFormatTypes.Custom)
        {
            config.SaveChangedSetting(section_name, $"ValidationRegex{suffix}", default_cell_format.ValidationRegex, cell_format.ValidationRegex);
        }
        else
        {
            config.RemoveSetting(section_name, $"ValidationRegex{suffix}");
        }

        if (cell_format is CurrencyCellFormat currency_format)
        {
            // Serialise uses 2 as the baseline here and Deserialise uses 2 as its fallback, so
            // both sides agree on the currency default.
            config.SaveChangedSetting(section_name, $"ValidationDecimalPlaces{suffix}", 2, currency_format.DecimalPlaces);
        }
        else
        {
            config.RemoveSetting(section_name, $"ValidationDecimalPlaces{suffix}");
        }
    }

    public ICellFormat Deserialise(ICellFormat default_cell_format, IConfigFile config, string section_name, string suffix)
    {
        // The type is stored as its integer value. A missing key yields the default format's type.
        var type = (CellFormatTypes)config.GetSetting(section_name, $"ValidationType{suffix}", (int)default_cell_format.DataType);
        switch (type)
        {
            case CellFormatTypes.Custom:
                return new CustomCellFormat(config.GetSetting(section_name, $"ValidationRegex{suffix}", default_cell_format.ValidationRegex));

            case CellFormatTypes.Currency:
                return new CurrencyCellFormat(config.GetSetting(section_name, $"ValidationDecimalPlaces{suffix}", 2));

            case CellFormatTypes.Date:
                // Kinds without parameters return their shared instance instead of a new object.
                return DateCellFormat.SharedInstance;

            case CellFormatTypes.Decimal:
                return DecimalCellFormat.SharedInstance;

            case CellFormatTypes.Integer:
                return IntegerCellFormat.SharedInstance;

            case CellFormatTypes.Any:
                return AnyCellFormat.SharedInstance;

            // Any other stored integer ends here and throws, including values not defined in the
            // enum.
            default:
                throw new NotImplementedException($"No handler implemented for CellFormat {type}");
        }
    }

    public void Remove(IConfigFile config, string section_name, string suffix)
    {
        config.RemoveSetting(section_name, $"ValidationType{suffix}");
        config.RemoveSetting(section_name, $"ValidationRegex{suffix}");
        config.RemoveSetting(section_name, $"ValidationDecimalPlaces{suffix}");
    }
}
