/*
 * Maps a barcode print template to and from its own INI section, whose name comes from the
 * template's name, and deletes that section on removal. Serialise writes the Meta block first,
 * then each property alongside the matching value from _defaultBarcodePrintTemplate, then the
 * connector and data-source dictionaries. Deserialise reads the same keys back in the same order,
 * with the same defaults. If the loaded Meta reports NeedsUpgrade, Deserialise runs
 * UpgradeSettings, which moves the older ODBC login keys into the data-source settings, and then
 * marks Meta upgraded. Each sub-result is merged into one SerialiseResult or DeserialiseResult
 * that goes back to the caller.
 */
using PriraTor.Configuration;
using PriraTor.Configuration.Models;
using Microsoft.Extensions.Logging;

namespace PriraTor.Settings.Serialisers.IniSerialisers;

public partial class IniSerialiser
{
    /// <summary>
    /// Deletes the key only when a string value exists there and equals default_value under C#
    /// string equality, which is ordinal and case-sensitive; a missing key, or a key holding any
    /// other text, stays in place.
    /// </summary>
    private static void RemoveLegacyDefault(IConfigFile _config, string section, string key, string default_value)
    {
        if (_config.TryGetStringSetting(section, key, out var value) && value == default_value)
            _config.RemoveSetting(section, key);
    }

    /// <summary>
    /// All keys of one template live in a single section: a template named Invoices maps to
    /// Barcodes_Invoices. Serialise, Deserialise and RemoveBarcode all derive the section here, and
    /// UpgradeSettings receives it from Deserialise, so changing the format moves where every one
    /// of them reads and writes.
    /// </summary>
    private static string BarcodePrintTemplateSectionName(string barcode_name) => $"Barcodes_{barcode_name}";

    /// <summary>
    /// The section comes from barcode_print_template.Name, so Name must be set before this is
    /// called. Deserialise sets Name from its argument, which keeps a load followed by a save on
    /// the same section.
    /// </summary>
    internal SerialiseResult Serialise(BarcodePrintTemplateConfiguration barcode_print_template)
    {
        var result = new SerialiseResult();

        var settings_section_name = BarcodePrintTemplateSectionName(barcode_print_template.Name);

        // Serialise all undeserialised settings
        result.CombineWith(Serialise(barcode_print_template.Meta, settings_section_name));

        // Barcode Properties tab
        _config.SaveChangedSetting(settings_section_name, "BarcodeValue", _defaultBarcodePrintTemplate.BarcodeValue, barcode_print_template.BarcodeValue);
        // Each call passes the key, the default template's value and the current value. The key
        // string must match the one Deserialise reads, or a saved value will load as the default
        // instead.
        _config.SaveChangedSetting(settings_section_name, "BarcodeSuffix", _defaultBarcodePrintTemplate.BarcodeSuffix, barcode_print_template.BarcodeSuffix);
        _config.SaveChangedSetting(settings_section_name, "BarcodeStyle", _defaultBarcodePrintTemplate.BarcodeStyle, barcode_print_template.BarcodeStyle);
        _config.SaveChangedSetting(settings_section_name, "BarcodeDescription", _defaultBarcodePrintTemplate.BarcodeDescription, barcode_print_template.BarcodeDescription);
        _config.SaveChangedSetting(settings_section_name, "BarcodeHeight", _defaultBarcodePrintTemplate.BarcodeHeight, barcode_print_template.BarcodeHeight);
        _config.SaveChangedSetting(settings_section_name, "BarcodeBarsize", _defaultBarcodePrintTemplate.BarcodeBarsize, barcode_print_template.BarcodeBarsize);
        _config.SaveChangedSetting(settings_section_name, "BarcodeValueGap", _defaultBarcodePrintTemplate.BarcodeValueGap, barcode_print_template.BarcodeValueGap);
        _config.SaveChangedSetting(settings_section_name, "BarcodeTextFontSize", _defaultBarcodePrintTemplate.BarcodeTextFontSize, barcode_print_template.BarcodeTextFontSize);

        // Printer Settings tab
        _config.SaveChangedSetting(settings_section_name, "BarcodePrinterName", _defaultBarcodePrintTemplate.BarcodePrinterName, barcode_print_template.BarcodePrinterName);
        _config.SaveChangedSetting(settings_section_name, "BarcodePrinterNumber", _defaultBarcodePrintTemplate.BarcodePrinterNumber, barcode_print_template.BarcodePrinterNumber);
        _config.SaveChangedSetting(settings_section_name, "BarcodePrintVertically", _defaultBarcodePrintTemplate.BarcodePrintVertically, barcode_print_template.BarcodePrintVertically);
        _config.SaveChangedSetting(settings_section_name, "BarcodeIncrementSuffix", _defaultBarcodePrintTemplate.BarcodeIncrementSuffix, barcode_print_template.BarcodeIncrementSuffix);
        _config.SaveChangedSetting(settings_section_name, "BarcodePrinterRequiresFormFeed", _defaultBarcodePrintTemplate.BarcodePrinterRequiresFormFeed, barcode_print_template.BarcodePrinterRequiresFormFeed);
        _config.SaveChangedSetting(settings_section_name, "BarcodePrinterXOffset", _defaultBarcodePrintTemplate.BarcodePrinterXOffset, barcode_print_template.BarcodePrinterXOffset);
        _config.SaveChangedSetting(settings_section_name, "BarcodePrinterYOffset", _defaultBarcodePrintTemplate.BarcodePrinterYOffset, barcode_print_template.BarcodePrinterYOffset);
        _config.SaveChangedSetting(settings_section_name, "BarcodePrinterCopies", _defaultBarcodePrintTemplate.BarcodePrinterCopies, barcode_print_template.BarcodePrinterCopies);

        // Import Settings tab
        _config.SaveChangedSetting(settings_section_name, "BarcodeAttachAsAnnotation", _defaultBarcodePrintTemplate.BarcodeAttachAsAnnotation, barcode_print_template.BarcodeAttachAsAnnotation);
        _config.SaveChangedSetting(settings_section_name, "BarcodeViewerXOffset", _defaultBarcodePrintTemplate.BarcodeViewerXOffset, barcode_print_template.BarcodeViewerXOffset);
        _config.SaveChangedSetting(settings_section_name, "BarcodeViewerYOffset", _defaultBarcodePrintTemplate.BarcodeViewerYOffset, barcode_print_template.BarcodeViewerYOffset);
        _config.SaveChangedSetting(settings_section_name, "Width2D", _defaultBarcodePrintTemplate.Width2D, barcode_print_template.Width2D);
        _config.SaveChangedSetting(settings_section_name, "Columns2D", _defaultBarcodePrintTemplate.Columns2D, barcode_print_template.Columns2D);
        _config.SaveChangedSetting(settings_section_name, "Rows2D", _defaultBarcodePrintTemplate.Rows2D, barcode_print_template.Rows2D);
        _config.SaveChangedSetting(settings_section_name, "ErrorCorrection2D", _defaultBarcodePrintTemplate.ErrorCorrection2D, barcode_print_template.ErrorCorrection2D);
        _config.SaveChangedSetting(settings_section_name, "ModuloValue", _defaultBarcodePrintTemplate.ModuloValue, barcode_print_template.ModuloValue);
        _config.SaveChangedSetting(settings_section_name, "ModuloWeightingMask", _defaultBarcodePrintTemplate.ModuloWeightingMask, barcode_print_template.ModuloWeightingMask);
        _config.SaveChangedSetting(settings_section_name, "OdbcSqlString", _defaultBarcodePrintTemplate.OdbcSqlString, barcode_print_template.OdbcSqlString);
        _config.SaveChangedSetting(settings_section_name, "OdbcImportFieldOrder", _defaultBarcodePrintTemplate.OdbcImportFieldOrder, barcode_print_template.OdbcImportFieldOrder);

        // Advanced tab
        _config.SaveChangedSetting(settings_section_name, "PrintSlowly", _defaultBarcodePrintTemplate.PrintSlowly, barcode_print_template.PrintSlowly);
        _config.SaveChangedSetting(settings_section_name, "DelayLength", _defaultBarcodePrintTemplate.DelayLength, barcode_print_template.DelayLength);
        _config.SaveChangedSetting(settings_section_name, "PercentWidthOfPage", _defaultBarcodePrintTemplate.PercentWidthOfPage, barcode_print_template.PercentWidthOfPage);
        // Enums are written as their int values and cast back on read, so renumbering the members
        // of BarcodeImportActions or BarcodeAutoPrintAction would change what existing files mean.
        _config.SaveChangedSetting(settings_section_name, "LastImportAction", (int)_defaultBarcodePrintTemplate.LastImportAction, (int)barcode_print_template.LastImportAction);
        // The SQL template goes through EscapeText here and UnescapeText in Deserialise; the two
        // calls must stay paired or the text will not survive a save and reload.
        _config.SaveChangedSetting(settings_section_name, "OdbcSqlStringTemplate", _defaultBarcodePrintTemplate.OdbcSqlStringTemplate, EscapeText(barcode_print_template.OdbcSqlStringTemplate));

        _config.SaveChangedSetting(settings_section_name, "PreviewCoversheetBeforePrinting", _defaultBarcodePrintTemplate.PreviewCoversheetBeforePrinting, barcode_print_template.PreviewCoversheetBeforePrinting);
        _config.SaveChangedSetting(settings_section_name, "AutoPrintAction", (int)_defaultBarcodePrintTemplate.AutoPrintAction, (int)barcode_print_template.AutoPrintAction);

        // With an empty prefix, FormatConnectorSettingsPrefix yields Connector, so the connector
        // dictionary shares this section with the data-source keys written under the DataSource.
        // prefix on the next line.
        result.CombineWith(SerialiseConnectorSettings(barcode_print_template.ConnectorSettings, string.Empty, settings_section_name));
        // Mirrors the last read in Deserialise: same serialiser, same DataSource. prefix, same
        // section.
        result.CombineWith(DataSourceConnectionSettingsSerialiser.Serialise(barcode_print_template.DataSource, SettingNameFormatters.CreatePrefix("DataSource."), settings_section_name, _config));

        return result;
    }

    /// <summary>
    /// Fills an existing template object from section Barcodes_{name}. Name is set first so that a
    /// later Serialise writes back to the same section.
    /// </summary>
    internal DeserialiseResult Deserialise(BarcodePrintTemplateConfiguration barcode_print_template, string name)
    {
        var result = new DeserialiseResult();
        barcode_print_template.Name = name;

        // Name was just set to this value, so this is the same section Serialise would compute.
        var settings_section_name = BarcodePrintTemplateSectionName(name);

        // Deserialise all settings that do not get deserialised into properties
        result.CombineWith(Deserialise(barcode_print_template.Meta, settings_section_name));

        // Barcode Properties tab
        barcode_print_template.BarcodeValue = _config.GetSetting(settings_section_name, "BarcodeValue", _defaultBarcodePrintTemplate.BarcodeValue);
        // The reads mirror the writes in Serialise key for key, passing the same default-template
        // value as the third argument.
        barcode_print_template.BarcodeSuffix = _config.GetSetting(settings_section_name, "BarcodeSuffix", _defaultBarcodePrintTemplate.BarcodeSuffix);
        barcode_print_template.BarcodeStyle = _config.GetSetting(settings_section_name, "BarcodeStyle", _defaultBarcodePrintTemplate.BarcodeStyle);
        barcode_print_template.BarcodeDescription = _config.GetSetting(settings_section_name, "BarcodeDescription", _defaultBarcodePrintTemplate.BarcodeDescription);
        barcode_print_template.BarcodeHeight = _config.GetSetting(settings_section_name, "BarcodeHeight", _defaultBarcodePrintTemplate.BarcodeHeight);
        barcode_print_template.BarcodeBarsize = _config.GetSetting(settings_section_name, "BarcodeBarsize", _defaultBarcodePrintTemplate.BarcodeBarsize);
        barcode_print_template.BarcodeValueGap = _config.GetSetting(settings_section_name, "BarcodeValueGap", _defaultBarcodePrintTemplate.BarcodeValueGap);
        barcode_print_template.BarcodeTextFontSize = _config.GetSetting(settings_section_name, "BarcodeTextFontSize", _defaultBarcodePrintTemplate.BarcodeTextFontSize);

        // Printer Settings tab
        barcode_print_template.BarcodePrinterName = _config.GetSetting(settings_section_name, "BarcodePrinterName", _defaultBarcodePrintTemplate.BarcodePrinterName);
        barcode_print_template.BarcodePrinterNumber = _config.GetSetting(settings_section_name, "BarcodePrinterNumber", _defaultBarcodePrintTemplate.BarcodePrinterNumber);
        barcode_print_template.BarcodePrintVertically = _config.GetSetting(settings_section_name, "BarcodePrintVertically", _defaultBarcodePrintTemplate.BarcodePrintVertically);
        barcode_print_template.BarcodeIncrementSuffix = _config.GetSetting(settings_section_name, "BarcodeIncrementSuffix", _defaultBarcodePrintTemplate.BarcodeIncrementSuffix);
        barcode_print_template.BarcodePrinterRequiresFormFeed = _config.GetSetting(settings_section_name, "BarcodePrinterRequiresFormFeed", _defaultBarcodePrintTemplate.BarcodePrinterRequiresFormFeed);
        barcode_print_template.BarcodePrinterXOffset = _config.GetSetting(settings_section_name, "BarcodePrinterXOffset", _defaultBarcodePrintTemplate.BarcodePrinterXOffset);
        barcode_print_template.BarcodePrinterYOffset = _config.GetSetting(settings_section_name, "BarcodePrinterYOffset", _defaultBarcodePrintTemplate.BarcodePrinterYOffset);
        barcode_print_template.BarcodePrinterCopies = _config.GetSetting(settings_section_name, "BarcodePrinterCopies", _defaultBarcodePrintTemplate.BarcodePrinterCopies);

        // Import Settings tab
        barcode_print_template.BarcodeAttachAsAnnotation = _config.GetSetting(settings_section_name, "BarcodeAttachAsAnnotation", _defaultBarcodePrintTemplate.BarcodeAttachAsAnnotation);
        barcode_print_template.BarcodeViewerXOffset = _config.GetSetting(settings_section_name, "BarcodeViewerXOffset", _defaultBarcodePrintTemplate.BarcodeViewerXOffset);
        barcode_print_template.BarcodeViewerYOffset = _config.GetSetting(settings_section_name, "BarcodeViewerYOffset", _defaultBarcodePrintTemplate.BarcodeViewerYOffset);
        barcode_print_template.Width2D = _config.GetSetting(settings_section_name, "Width2D", _defaultBarcodePrintTemplate.Width2D);
        barcode_print_template.Columns2D = _config.GetSetting(settings_section_name, "Columns2D", _defaultBarcodePrintTemplate.Columns2D);
        barcode_print_template.Rows2D = _config.GetSetting(settings_section_name, "Rows2D", _defaultBarcodePrintTemplate.Rows2D);
        barcode_print_template.ErrorCorrection2D = _config.GetSetting(settings_section_name, "ErrorCorrection2D", _defaultBarcodePrintTemplate.ErrorCorrection2D);
        barcode_print_template.ModuloValue = _config.GetSetting(settings_section_name, "ModuloValue", _defaultBarcodePrintTemplate.ModuloValue);
        barcode_print_template.ModuloWeightingMask = _config.GetSetting(settings_section_name, "ModuloWeightingMask", _defaultBarcodePrintTemplate.ModuloWeightingMask);
        barcode_print_template.OdbcSqlString = _config.GetSetting(settings_section_name, "OdbcSqlString", _defaultBarcodePrintTemplate.OdbcSqlString);
        barcode_print_template.OdbcImportFieldOrder = _config.GetSetting(settings_section_name, "OdbcImportFieldOrder", _defaultBarcodePrintTemplate.OdbcImportFieldOrder);

        // Advanced tab
        barcode_print_template.PrintSlowly = _config.GetSetting(settings_section_name, "PrintSlowly", _defaultBarcodePrintTemplate.PrintSlowly);
        barcode_print_template.DelayLength = _config.GetSetting(settings_section_name, "DelayLength", _defaultBarcodePrintTemplate.DelayLength);
        barcode_print_template.PercentWidthOfPage = _config.GetSetting(settings_section_name, "PercentWidthOfPage", _defaultBarcodePrintTemplate.PercentWidthOfPage);
        // The stored int is cast directly to BarcodeImportActions. C# accepts any int in such a
        // cast, so a number with no matching member still yields a value rather than an error.
        barcode_print_template.LastImportAction = (BarcodeImportActions)_config.GetSetting(settings_section_name, "LastImportAction", (int)_defaultBarcodePrintTemplate.LastImportAction);
        // UnescapeText is applied to the string GetSetting returns, reversing the EscapeText
        // applied in Serialise.
        barcode_print_template.OdbcSqlStringTemplate = UnescapeText(_config.GetSetting(settings_section_name, "OdbcSqlStringTemplate", _defaultBarcodePrintTemplate.OdbcSqlStringTemplate));

        barcode_print_template.PreviewCoversheetBeforePrinting = _config.GetSetting(settings_section_name, "PreviewCoversheetBeforePrinting", _defaultBarcodePrintTemplate.PreviewCoversheetBeforePrinting);
        barcode_print_template.AutoPrintAction = (BarcodeAutoPrintAction)_config.GetSetting(settings_section_name, "AutoPrintAction", (int)_defaultBarcodePrintTemplate.AutoPrintAction);

        // Meta was already filled by the call at the top of the method, so these readers receive
        // the loaded meta settings.
        result.CombineWith(DeserialiseConnectorSettings(barcode_print_template.ConnectorSettings, string.Empty, settings_section_name, barcode_print_template.Meta));
        // A new DataSourceConnectionSettings is assigned inside the argument list, so any data
        // source already on the object is replaced before the stored dictionary is read into it.
        result.CombineWith(DataSourceConnectionSettingsSerialiser.Deserialise(barcode_print_template.DataSource = new DataSourceConnectionSettings(), SettingNameFormatters.CreatePrefix("DataSource."), settings_section_name, barcode_print_template.Meta, _config));

        #region Settings Upgrade

        // The upgrade runs only after every current key has been read, so it can overwrite freshly
        // loaded values such as DataSource and can still find the legacy keys in the section.
        if (barcode_print_template.Meta.NeedsUpgrade)
        {
            result.CombineWith(UpgradeSettings(barcode_print_template, settings_section_name));
            // Called after UpgradeSettings, which chooses its migrations from Meta.BuildVersion,
            // and only when NeedsUpgrade was true.
            barcode_print_template.Meta.Upgrade();
        }

        #endregion

        return result;
    }

    /// <summary>
    /// Applies migrations keyed on the build recorded in Meta. The returned result has nothing
    /// added to it.
    /// </summary>
    private DeserialiseResult UpgradeSettings(BarcodePrintTemplateConfiguration barcode_print_template, string section_name)
    {
        var result = new DeserialiseResult();

        // For a template whose BuildVersion is below 4043 (for example 4000), the data source is
        // rebuilt as connector Odbc with action QueryRows, filled from the old OdbcDsnName,
        // OdbcUserID and OdbcPassword keys. From 4043 upward this block is skipped.
        if (barcode_print_template.Meta.BuildVersion < 4043)
        {
            _logger.LogDebug("Upgrading data source connection settings");

            // The fresh instance discards whatever Deserialise just read under the DataSource.
            // prefix.
            barcode_print_template.DataSource = new DataSourceConnectionSettings();
            barcode_print_template.DataSource.ConnectorId = "Odbc";
            barcode_print_template.DataSource.ConnectorActionId = "QueryRows";

            // Each legacy key is read with an empty fallback and stored under its new name
            // (DataSourceName, UserId, Password) through DictionarySerialiser.SetValue, with an
            // empty default.
            DictionarySerialiser.SetValue(barcode_print_template.DataSource.ConnectionSettings, "DataSourceName", string.Empty, _config.GetSetting(section_name, "OdbcDsnName", string.Empty));
            DictionarySerialiser.SetValue(barcode_print_template.DataSource.ConnectionSettings, "UserId", string.Empty, _config.GetSetting(section_name, "OdbcUserID", string.Empty));
            DictionarySerialiser.SetValue(barcode_print_template.DataSource.ConnectionSettings, "Password", string.Empty, _config.GetSetting(section_name, "OdbcPassword", string.Empty));

            // The legacy keys are deleted only after all three have been copied; deleting them
            // earlier would leave the reads above with nothing to copy. The migrated values are
            // written out by the next Serialise call.
            _config.RemoveSetting(section_name, "OdbcDsnName");
            _config.RemoveSetting(section_name, "OdbcUserID");
            _config.RemoveSetting(section_name, "OdbcPassword");
        }

        return result;
    }

    /// <summary>
    /// Deletes the whole Barcodes_{name} section, which also removes the Meta, connector and
    /// data-source keys stored there. The returned result is new and has nothing added.
    /// </summary>
    private RemoveObjectResult RemoveBarcode(string barcode_name)
    {
        var result = new RemoveObjectResult();

        var job_section_name = BarcodePrintTemplateSectionName(barcode_name);

        _config.DeleteSection(job_section_name);

        return result;
    }
}
