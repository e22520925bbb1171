/*
 * Reads and writes settings objects to and from an INI-style config held in _config: a list of
 * scan profiles under a parent, the single "Server" section, and one section per upload named
 * "Upload_" plus the upload name. Each Serialise method hands every property to a SaveChanged*
 * call together with the matching value from _defaultServerSettings or _defaultUpload. Each
 * Deserialise method reads every key with that default as the fallback and assigns the result.
 * Nested objects go to other Serialise/Deserialise overloads with the same section, and their
 * results are merged into one returned result through CombineWith. On load, a fresh Meta is read
 * first and passed to the nested deserialisers, and an upload whose Meta reports NeedsUpgrade is
 * upgraded only after everything else is read.
 */
using PriraTor.Configuration.Models;
using Microsoft.Extensions.Logging;

namespace PriraTor.Settings.Serialisers.IniSerialisers;

public partial class IniSerialiser
{
    #region ScanProfileConfiguration Collection Serialisation
    /// <summary>
    /// Appends one new ScanProfileConfiguration to the caller's list for each name in the parent's
    /// semicolon-separated names setting, then deserialises the list entries by index. The list is
    /// filled in place, and the returned result merges every per-profile result.
    /// </summary>
    internal DeserialiseResult Deserialise(List<ScanProfileConfiguration> profiles, string parent_name, PrimaryMetaSettings parent_meta)
    {
        var result = new DeserialiseResult();
        var parent_section = ScanProfileSection(parent_name);
        // A missing key falls back to string.Empty, which splits to a single empty entry that the
        // filter drops, so there are zero profiles. Empty entries are dropped anywhere: "A;;B;"
        // gives the names A and B.
        var profile_names = _config.GetSetting(parent_section, SCAN_PROFILE_NAMES_SETTING, string.Empty)
            .Split(';')
            .Where(n => !string.IsNullOrEmpty(n))
            .ToList();
        // initialise profiles with default empty instances
        profiles.AddRange(Enumerable.Range(0, profile_names.Count).Select(i => new ScanProfileConfiguration { Name = profile_names[i] }));
        // Each profile is deserialised with its position i and the parent section rather than its
        // name, so the order of names in the setting decides which index each profile is read
        // with.
        for (int i = 0; i < profiles.Count; i++) result.CombineWith(Deserialise(profiles[i], i, parent_section, parent_meta));
        return result;
    }
    /// <summary>
    /// Counts the profile names the same way Deserialise does and removes each profile by index,
    /// from the highest down to 0, before deleting the names list itself.
    /// </summary>
    private RemoveObjectResult RemoveAllScanProfiles(string parent_name)
    {
        var result = new RemoveObjectResult();
        var parent = ScanProfileSection(parent_name);
        // The count has to be read before the names setting is removed further down, because it is
        // the only source for how many indexed profiles exist. For example "A;B;C" gives 3, so
        // RemoveScanProfile runs for 2, then 1, then 0.
        int i = _config.GetSetting(parent, SCAN_PROFILE_NAMES_SETTING, string.Empty).Split(';').Count(n => !string.IsNullOrEmpty(n));
        while (i > 0)
        {
            i--;
            result.CombineWith(RemoveScanProfile(i, parent));
        }
        // Runs only after every indexed profile has been removed, so the loop above still sees the
        // full names list through its count.
        _config.RemoveSetting(parent, SCAN_PROFILE_NAMES_SETTING);
        return result;
    }
    #endregion

    #region ServerSettings Serialisation
    /// <summary>
    /// Writes the server settings into the fixed "Server" section. Meta is written first, then the
    /// scalar properties, then the nested identity management authentication settings into the same
    /// section.
    /// </summary>
    internal SerialiseResult Serialise(ServerSettings server_settings)
    {
        var result = new SerialiseResult();
        var section = "Server";
        result.CombineWith(Serialise(server_settings.Meta, section));
        _config.SaveChangedSetting(section, nameof(server_settings.EnableWebService), _defaultServerSettings.EnableWebService, server_settings.EnableWebService);
        _config.SaveChangedSetting(section, nameof(server_settings.Name), _defaultServerSettings.Name, server_settings.Name);
        _config.SaveChangedSetting(section, nameof(server_settings.Description), _defaultServerSettings.Description, server_settings.Description);
        _config.SaveChangedSetting(section, nameof(server_settings.BaseAddress), _defaultServerSettings.BaseAddress, server_settings.BaseAddress);
        _config.SaveChangedSetting(section, nameof(server_settings.PathBase), _defaultServerSettings.PathBase, server_settings.PathBase);
        // The certificate file goes through the path variant and the two passwords through the
        // encrypted variant. Deserialise reads them back with GetPathSetting and
        // GetEncryptedSetting, so each write call and its read call must keep the same variant.
        _config.SaveChangedPathSetting(section, nameof(server_settings.SslCertificateFile), _defaultServerSettings.SslCertificateFile, server_settings.SslCertificateFile);
        _config.SaveChangedEncryptedSetting(section, nameof(server_settings.SslCertificatePassword), _defaultServerSettings.SslCertificatePassword, server_settings.SslCertificatePassword);
        _config.SaveChangedEncryptedSetting(section, nameof(server_settings.AdminPassword), _defaultServerSettings.AdminPassword, server_settings.AdminPassword);
        // ServiceApiKey is written with the plain SaveChangedSetting, not the encrypted variant,
        // and Deserialise reads it with plain GetSetting to match.
        _config.SaveChangedSetting(section, nameof(server_settings.ServiceApiKey), _defaultServerSettings.ServiceApiKey, server_settings.ServiceApiKey);   
        result.CombineWith(Serialise(server_settings.IdentityManagementAuthentication, section));
        return result;
    }
    /// <summary>
    /// Loads the "Server" section into an existing ServerSettings. Each scalar is replaced by the
    /// stored value or, when the key is absent, the value from _defaultServerSettings.
    /// </summary>
    internal DeserialiseResult Deserialise(ServerSettings server_settings)
    {
        var result = new DeserialiseResult();
        var section = "Server";
        // The assignment inside the argument stores a new Meta on the object and passes that same
        // instance in to be filled. Values from any earlier Meta are therefore not reused.
        result.CombineWith(Deserialise(server_settings.Meta = new(), section));
        server_settings.EnableWebService = _config.GetSetting(section, nameof(server_settings.EnableWebService), _defaultServerSettings.EnableWebService);
        server_settings.Name = _config.GetSetting(section, nameof(server_settings.Name), _defaultServerSettings.Name);
        server_settings.Description = _config.GetSetting(section, nameof(server_settings.Description), _defaultServerSettings.Description);
        server_settings.BaseAddress = _config.GetSetting(section, nameof(server_settings.BaseAddress), _defaultServerSettings.BaseAddress);
        server_settings.PathBase = _config.GetSetting(section, nameof(server_settings.PathBase), _defaultServerSettings.PathBase);
        // Path reads also receive _logger, unlike the plain and encrypted reads.
        server_settings.SslCertificateFile = _config.GetPathSetting(section, nameof(server_settings.SslCertificateFile), _defaultServerSettings.SslCertificateFile, _logger);
        server_settings.SslCertificatePassword = _config.GetEncryptedSetting(section, nameof(server_settings.SslCertificatePassword), _defaultServerSettings.SslCertificatePassword);
        server_settings.AdminPassword = _config.GetEncryptedSetting(section, nameof(server_settings.AdminPassword), _defaultServerSettings.AdminPassword);
        server_settings.ServiceApiKey = _config.GetSetting(section, nameof(server_settings.ServiceApiKey), _defaultServerSettings.ServiceApiKey);
        // IdentityManagementAuthentication is not replaced with a new instance. The existing
        // object is filled and receives the Meta read above.
        result.CombineWith(Deserialise(server_settings.IdentityManagementAuthentication, section, server_settings.Meta));
        return result;
    }
    /// <summary>
    /// The parameter named _config hides the field of that name, so the "Server" section is deleted
    /// from the file passed in, not from the serialiser's own config. The result is returned
    /// without anything added to it.
    /// </summary>
    private RemoveObjectResult RemoveServerSettings(IConfigFile _config)
    {
        var result = new RemoveObjectResult();
        var section = "Server";
        _config.DeleteSection(section);
        return result;
    }
    #endregion

    /// <summary>
    /// Example: an upload named "Invoices" is stored in section "Upload_Invoices".
    /// </summary>
    private static string UploadSectionName(string upload_name) => "Upload_" + upload_name;

    /// <summary>
    /// Writes one upload into its own section derived from upload.Name. Meta is written first, then
    /// the flat properties, then the nested objects, whose results are merged into the returned
    /// result.
    /// </summary>
    internal SerialiseResult Serialise(UploadConfiguration upload)
    {
        var result = new SerialiseResult();
        var section = UploadSectionName(upload.Name);
        result.CombineWith(Serialise(upload.Meta, section));
        // References to other named objects are written through _namedObjectReferenceIniSerialiser
        // rather than _config. It receives the setting key, the name of the matching Uid property
        // on UploadConfigurationView, the default reference and the current reference.
        _namedObjectReferenceIniSerialiser.Serialise<UploadConfiguration>(section, nameof(upload.ChainToUpload), nameof(UploadConfigurationView.ChainToUploadUid), _defaultUpload.ChainToUpload, upload.ChainToUpload);
        _config.SaveChangedSetting(section, nameof(upload.ConnectorActionId), _defaultUpload.ConnectorActionId, upload.ConnectorActionId);
        _config.SaveChangedSetting(section, nameof(upload.ConvertFileFormatTo), _defaultUpload.ConvertFileFormatTo, upload.ConvertFileFormatTo);
        _config.SaveChangedSetting(section, nameof(upload.DelayInterval), _defaultUpload.DelayInterval, upload.DelayInterval);
        _config.SaveChangedSetting(section, nameof(upload.DocumentXmlMapping), _defaultUpload.DocumentXmlMapping, upload.DocumentXmlMapping);
        _config.SaveChangedSetting(section, nameof(upload.EdrmsTab), _defaultUpload.EdrmsTab, upload.EdrmsTab);
        _config.SaveChangedSetting(section, nameof(upload.EmailErrorReport), _defaultUpload.EmailErrorReport, upload.EmailErrorReport);
        _config.SaveChangedSetting(section, nameof(upload.ErrorEmailAddress), _defaultUpload.ErrorEmailAddress, upload.ErrorEmailAddress);
        // Enum properties are written as int, with both the default and the current value cast.
        // Deserialise reads an int and casts it back to the enum type.
        _config.SaveChangedSetting(section, nameof(upload.ExtractPdfText), (int)_defaultUpload.ExtractPdfText, (int)upload.ExtractPdfText);
        _config.SaveChangedSetting(section, nameof(upload.FastOpenPdf), _defaultUpload.FastOpenPdf, upload.FastOpenPdf);
        _config.SaveChangedSetting(section, nameof(upload.FieldDelimiter), _defaultUpload.FieldDelimiter, upload.FieldDelimiter);
        _config.SaveChangedSetting(section, nameof(upload.HaltOnError), _defaultUpload.HaltOnError, upload.HaltOnError);
        _config.SaveChangedSetting(section, nameof(upload.ImportPdfColourConversion), _defaultUpload.ImportPdfColourConversion, upload.ImportPdfColourConversion);
        _config.SaveChangedSetting(section, nameof(upload.InputFieldCountOverride), _defaultUpload.InputFieldCountOverride, upload.InputFieldCountOverride);
        _config.SaveChangedPathSetting(section, nameof(upload.InputTextFile), _defaultUpload.InputTextFile, upload.InputTextFile);
        _config.SaveChangedSetting(section, nameof(upload.KeepIndexFile), _defaultUpload.KeepIndexFile, upload.KeepIndexFile);
        _config.SaveChangedSetting(section, nameof(upload.KeepUploadFile), _defaultUpload.KeepUploadFile, upload.KeepUploadFile);
        _config.SaveChangedSetting(section, nameof(upload.KfiFileIndex), _defaultUpload.KfiFileIndex, upload.KfiFileIndex);
        _config.SaveChangedPathSetting(section, nameof(upload.LogFolder), _defaultUpload.LogFolder, upload.LogFolder);
        _config.SaveChangedSetting(section, nameof(upload.MarkupBackColour), (int)_defaultUpload.MarkupBackColour, (int)upload.MarkupBackColour);
        _config.SaveChangedSetting(section, nameof(upload.MarkupFontName), _defaultUpload.MarkupFontName, upload.MarkupFontName);
        _config.SaveChangedSetting(section, nameof(upload.MarkupFontSize), _defaultUpload.MarkupFontSize, upload.MarkupFontSize);
        _config.SaveChangedSetting(section, nameof(upload.MarkupFontStyle), (int)_defaultUpload.MarkupFontStyle, (int)upload.MarkupFontStyle);
        _config.SaveChangedSetting(section, nameof(upload.MarkupForeColour), (int)_defaultUpload.MarkupForeColour, (int)upload.MarkupForeColour);
        _config.SaveChangedSetting(section, nameof(upload.MarkupJustification), (int)_defaultUpload.MarkupJustification, (int)upload.MarkupJustification);
        _config.SaveChangedSetting(section, nameof(upload.MarkupPage), _defaultUpload.MarkupPage, upload.MarkupPage);
        _config.SaveChangedSetting(section, nameof(upload.MarkupText), _defaultUpload.MarkupText, upload.MarkupText);
        // Notes uses the multi-line save. The read at the matching point in Deserialise uses
        // GetMultiLineSetting, so both sides need to keep the same variant.
        _config.SaveChangedMultiLineSetting(section, nameof(upload.Notes), _defaultUpload.Notes, upload.Notes);
        // The key "OcrXpressLanguage" does not match the property name OcrLanguage. Deserialise
        // reads the same literal, so both strings have to change together or stored values stop
        // being found.
        _config.SaveChangedSetting(section, "OcrXpressLanguage", _defaultUpload.OcrLanguage, upload.OcrLanguage);
        _config.SaveChangedPathSetting(section, nameof(upload.OdbcCopyToPath), _defaultUpload.OdbcCopyToPath, upload.OdbcCopyToPath);
        _config.SaveChangedSetting(section, nameof(upload.PdfFormat), (int)_defaultUpload.PdfFormat, (int)upload.PdfFormat);
        _config.SaveChangedSetting(section, nameof(upload.PdfImportResolutionMax), _defaultUpload.PdfImportResolutionMax, upload.PdfImportResolutionMax);
        _config.SaveChangedSetting(section, nameof(upload.PdfImportResolutionMin), _defaultUpload.PdfImportResolutionMin, upload.PdfImportResolutionMin);
        _config.SaveChangedSetting(section, nameof(upload.PdfJpegQuality), _defaultUpload.PdfJpegQuality, upload.PdfJpegQuality);
        _config.SaveChangedSetting(section, nameof(upload.PostUploadRunCommand), _defaultUpload.PostUploadRunCommand, upload.PostUploadRunCommand);
        _config.SaveChangedSetting(section, nameof(upload.PreUploadRunCommand), _defaultUpload.PreUploadRunCommand, upload.PreUploadRunCommand);
        _config.SaveChangedSetting(section, nameof(upload.ReverseFile), _defaultUpload.ReverseFile, upload.ReverseFile);
        _config.SaveChangedSetting(section, nameof(upload.RunCommandApplicationState), _defaultUpload.RunCommandApplicationState, upload.RunCommandApplicationState);
        _config.SaveChangedSetting(section, nameof(upload.SingleLogFile), _defaultUpload.SingleLogFile, upload.SingleLogFile);
        _config.SaveChangedSetting(section, nameof(upload.SourceFileType), (int)_defaultUpload.SourceFileType, (int)upload.SourceFileType);
        _config.SaveChangedSetting(section, nameof(upload.SourceFilter), _defaultUpload.SourceFilter, upload.SourceFilter);
        _config.SaveChangedSetting(section, nameof(upload.SourceFolder), _defaultUpload.SourceFolder, upload.SourceFolder);
        // SourceKfi is stored under the literal key "MapInputFieldNamesTo", not under its property
        // name. The read in Deserialise uses the same literal.
        _namedObjectReferenceIniSerialiser.Serialise<KfiConfiguration>(section, "MapInputFieldNamesTo", nameof(UploadConfigurationView.SourceKfiUid), _defaultUpload.SourceKfi, upload.SourceKfi);
        _config.SaveChangedSetting(section, nameof(upload.SourceType), (int)_defaultUpload.SourceType, (int)upload.SourceType);
        _config.SaveChangedSetting(section, nameof(upload.UploadFieldSortMethod), (int)_defaultUpload.UploadFieldSortMethod, (int)upload.UploadFieldSortMethod);
        _config.SaveChangedSetting(section, nameof(upload.UseMarkup), _defaultUpload.UseMarkup, upload.UseMarkup);
        result.CombineWith(Serialise(upload.Condition, section));
        result.CombineWith(Serialise(upload.DocumentPathMapping, section));
        // The connection profile reference is written through a static serialiser that is given a
        // passthru name formatter and _config explicitly, rather than through an overload of this
        // class.
        result.CombineWith(ConnectionProfileReferenceSerialiser.Serialise(upload.ConnectionProfileReference, SettingNameFormatters.CreatePassthru(), section, _config));
        // An empty string is passed as the name argument for connector settings, and
        // PluginSettings below receives one too. Deserialise passes string.Empty in the same
        // positions.
        result.CombineWith(SerialiseConnectorSettings(upload.ConnectorSettings, string.Empty, section));
        result.CombineWith(Serialise(upload.Fields, section));
        result.CombineWith(Serialise(upload.PluginSettings, string.Empty, section));
        return result;
    }
    /// <summary>
    /// Loads an upload from section "Upload_" plus name, setting upload.Name from the argument
    /// first. Flat properties get the stored value or the _defaultUpload value. Meta, Condition,
    /// DocumentPathMapping, ConnectionProfileReference and Fields are replaced with new instances
    /// before being filled. ConnectorSettings and PluginSettings are filled in their existing
    /// instances.
    /// </summary>
    internal DeserialiseResult Deserialise(UploadConfiguration upload, string name)
    {
        var result = new DeserialiseResult();
        upload.Name = name;
        var section = UploadSectionName(name);
        // Meta must be read before everything else, because the nested deserialisers below receive
        // upload.Meta, and the upgrade check at the end reads it.
        result.CombineWith(Deserialise(upload.Meta = new(), section));
        // Each reference is read with the same key and Uid property name used when it was written.
        // _defaultUpload.ChainToUpload is supplied as the default.
        upload.ChainToUpload = _namedObjectReferenceIniSerialiser.Deserialise<UploadConfiguration>(section, nameof(upload.ChainToUpload), nameof(UploadConfigurationView.ChainToUploadUid), _defaultUpload.ChainToUpload);
        upload.ConnectorActionId = _config.GetSetting(section, nameof(upload.ConnectorActionId), _defaultUpload.ConnectorActionId);
        upload.ConvertFileFormatTo = _config.GetSetting(section, nameof(upload.ConvertFileFormatTo), _defaultUpload.ConvertFileFormatTo);
        upload.DelayInterval = _config.GetSetting(section, nameof(upload.DelayInterval), _defaultUpload.DelayInterval);
        upload.DocumentXmlMapping = _config.GetSetting(section, nameof(upload.DocumentXmlMapping), _defaultUpload.DocumentXmlMapping);
        upload.EdrmsTab = _config.GetSetting(section, nameof(upload.EdrmsTab), _defaultUpload.EdrmsTab);
        upload.EmailErrorReport = _config.GetSetting(section, nameof(upload.EmailErrorReport), _defaultUpload.EmailErrorReport);
        upload.ErrorEmailAddress = _config.GetSetting(section, nameof(upload.ErrorEmailAddress), _defaultUpload.ErrorEmailAddress);
        // A cast from int to an enum in C# does not check the value against the enum's named
        // members. A stored integer that matches no member is kept as that number.
        upload.ExtractPdfText = (ExtractPdfTextModes)_config.GetSetting(section, nameof(upload.ExtractPdfText), (int)_defaultUpload.ExtractPdfText);
        upload.FastOpenPdf = _config.GetSetting(section, nameof(upload.FastOpenPdf), _defaultUpload.FastOpenPdf);
        upload.FieldDelimiter = _config.GetSetting(section, nameof(upload.FieldDelimiter), _defaultUpload.FieldDelimiter);
        upload.HaltOnError = _config.GetSetting(section, nameof(upload.HaltOnError), _defaultUpload.HaltOnError);
        upload.ImportPdfColourConversion = _config.GetSetting(section, nameof(upload.ImportPdfColourConversion), _defaultUpload.ImportPdfColourConversion);
        upload.InputFieldCountOverride = _config.GetSetting(section, nameof(upload.InputFieldCountOverride), _defaultUpload.InputFieldCountOverride);
        upload.InputTextFile = _config.GetPathSetting(section, nameof(upload.InputTextFile), _defaultUpload.InputTextFile, _logger);
        upload.KeepIndexFile = _config.GetSetting(section, nameof(upload.KeepIndexFile), _defaultUpload.KeepIndexFile);
        upload.KeepUploadFile = _config.GetSetting(section, nameof(upload.KeepUploadFile), _defaultUpload.KeepUploadFile);
        upload.KfiFileIndex = _config.GetSetting(section, nameof(upload.KfiFileIndex), _defaultUpload.KfiFileIndex);
        upload.LogFolder = _config.GetPathSetting(section, nameof(upload.LogFolder), _defaultUpload.LogFolder, _logger);
        upload.MarkupBackColour = (MarkupBackColours)_config.GetSetting(section, nameof(upload.MarkupBackColour), (int)_defaultUpload.MarkupBackColour);
        upload.MarkupFontName = _config.GetSetting(section, nameof(upload.MarkupFontName), _defaultUpload.MarkupFontName);
        upload.MarkupFontSize = _config.GetSetting(section, nameof(upload.MarkupFontSize), _defaultUpload.MarkupFontSize);
        upload.MarkupFontStyle = (FontStyles)_config.GetSetting(section, nameof(upload.MarkupFontStyle), (int)_defaultUpload.MarkupFontStyle);
        upload.MarkupForeColour = (MarkupForeColours)_config.GetSetting(section, nameof(upload.MarkupForeColour), (int)_defaultUpload.MarkupForeColour);
        upload.MarkupJustification = (JustificationPositions)_config.GetSetting(section, nameof(upload.MarkupJustification), (int)_defaultUpload.MarkupJustification);
        upload.MarkupPage = _config.GetSetting(section, nameof(upload.MarkupPage), _defaultUpload.MarkupPage);
        upload.MarkupText = _config.GetSetting(section, nameof(upload.MarkupText), _defaultUpload.MarkupText);
        upload.Notes = _config.GetMultiLineSetting(section, nameof(upload.Notes), _defaultUpload.Notes);
        upload.OcrLanguage = _config.GetSetting(section, "OcrXpressLanguage", _defaultUpload.OcrLanguage);
        upload.OdbcCopyToPath = _config.GetPathSetting(section, nameof(upload.OdbcCopyToPath), _defaultUpload.OdbcCopyToPath, _logger);
        upload.PdfFormat = (PdfFormats)_config.GetSetting(section, nameof(upload.PdfFormat), (int)_defaultUpload.PdfFormat);
        upload.PdfImportResolutionMax = _config.GetSetting(section, nameof(upload.PdfImportResolutionMax), _defaultUpload.PdfImportResolutionMax);
        upload.PdfImportResolutionMin = _config.GetSetting(section, nameof(upload.PdfImportResolutionMin), _defaultUpload.PdfImportResolutionMin);
        upload.PdfJpegQuality = _config.GetSetting(section, nameof(upload.PdfJpegQuality), _defaultUpload.PdfJpegQuality);
        upload.PostUploadRunCommand = _config.GetSetting(section, nameof(upload.PostUploadRunCommand), _defaultUpload.PostUploadRunCommand);
        upload.PreUploadRunCommand = _config.GetSetting(section, nameof(upload.PreUploadRunCommand), _defaultUpload.PreUploadRunCommand);
        upload.ReverseFile = _config.GetSetting(section, nameof(upload.ReverseFile), _defaultUpload.ReverseFile);
        upload.RunCommandApplicationState = _config.GetSetting(section, nameof(upload.RunCommandApplicationState), _defaultUpload.RunCommandApplicationState);
        upload.SingleLogFile = _config.GetSetting(section, nameof(upload.SingleLogFile), _defaultUpload.SingleLogFile);
        upload.SourceFileType = (UploadSourceFileTypes)_config.GetSetting(section, nameof(upload.SourceFileType), (int)_defaultUpload.SourceFileType);
        upload.SourceFilter = _config.GetSetting(section, nameof(upload.SourceFilter), _defaultUpload.SourceFilter);
        upload.SourceFolder = _config.GetSetting(section, nameof(upload.SourceFolder), _defaultUpload.SourceFolder);
        // The literal key must stay the same as the one written in Serialise.
        upload.SourceKfi = _namedObjectReferenceIniSerialiser.Deserialise<KfiConfiguration>(section, "MapInputFieldNamesTo", nameof(UploadConfigurationView.SourceKfiUid), _defaultUpload.SourceKfi);
        upload.SourceType = (UploadSources)_config.GetSetting(section, nameof(upload.SourceType), (int)_defaultUpload.SourceType);
        upload.UploadFieldSortMethod = (UploadFieldSortMethods)_config.GetSetting(section, nameof(upload.UploadFieldSortMethod), (int)_defaultUpload.UploadFieldSortMethod);
        upload.UseMarkup = _config.GetSetting(section, nameof(upload.UseMarkup), _defaultUpload.UseMarkup);
        result.CombineWith(Deserialise(upload.Condition = new(), section, upload.Meta));
        result.CombineWith(Deserialise(upload.DocumentPathMapping = new(), section, upload.Meta));
        result.CombineWith(ConnectionProfileReferenceSerialiser.Deserialise(upload.ConnectionProfileReference = new(), SettingNameFormatters.CreatePassthru(), section, _config));
        result.CombineWith(DeserialiseConnectorSettings(upload.ConnectorSettings, string.Empty, section, upload.Meta));
        // The collection expression assigns a new empty Fields collection before it is filled, so
        // fields from an earlier load are not kept.
        result.CombineWith(Deserialise(upload.Fields = [], section, upload.Meta));
        result.CombineWith(Deserialise(upload.PluginSettings, string.Empty, section, upload.Meta));
        // The upgrade check runs only after every flat value and nested object has been read.
        // UpgradeSettings therefore receives the fully loaded upload, and Meta.Upgrade() is called
        // after UpgradeSettings has finished.
        if (upload.Meta.NeedsUpgrade)
        {
            result.CombineWith(UpgradeSettings(upload, section));
            upload.Meta.Upgrade();
        }
        return result;
    }
}
