/*
 * Round-trips ApplicationConfiguration through the INI serialiser and a route timeout through the
 * JSON serialiser, using files in fresh temp folders. Read deserialises a file and fails the test
 * with the joined error messages when the result did not succeed. The INI tests cover the full
 * sample file, upgrades of sections that older builds wrote, a secret value, and a save with more
 * upload column widths than the defaults. The JSON tests cover a custom model serialiser and a
 * dictionary setting.
 */
namespace PriraTor.Tests.Settings
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using Microsoft.Extensions.Logging.Abstractions;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using PriraTor.Configuration;
    using PriraTor.Configuration.Models;
    using PriraTor.Settings.Serialisers;
    using PriraTor.Settings.Serialisers.IniSerialisers;
    using PriraTor.Settings.Serialisers.Json;
    using Xunit;

    public class SettingsSerialiserTests
    {
        /// <summary>
        /// Each call makes a new GUID-named folder under the temp path, so no two tests share a
        /// file; when text is null the path is only named and no file is created, which gives the
        /// save tests an empty target.
        /// </summary>
        private static string NewFile(string name, string text = null)
        {
            var dir = Path.Combine(Path.GetTempPath(), "priratortests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            var path = Path.Combine(dir, name);
            if (text != null)
                File.WriteAllText(path, text);
            return path;
        }

        private static ApplicationConfiguration Read(string path)
        {
            var app = new ApplicationConfiguration();
            // Deserialise fills the given model in place and returns a result whose ErrorMessages
            // become the assertion message.
            var result = new IniSerialiser(new ConfigFile(path), NullLogger.Instance).Deserialise(app);
            Assert.True(result.Succeeded, string.Join("; ", result.ErrorMessages));
            return app;
        }

        /// <summary>
        /// Sections hang off name lists: SettingNames names the Settings_ sections, KfiNames the
        /// KFI_ ones and RoutingRules the Routing_Inbox_ rule section, while indexed keys such as
        /// Brightness0 belong to the first entry of their list.
        /// </summary>
        private const string Settings = @"[Settings]
BuildVersion=5022
Uid=app-1
SettingNames=Job A;Job B
SMTPHost=mail.example
SmtpPort=2525
UseSMTPEmail=True

[Settings_Job A]
BuildVersion=5022
Uid=job-a

[ScanProfiles_Job A]
ScanProfileNames=Default
Brightness0=140
UseDuplex0=True

[Settings_Job B]
BuildVersion=5022
Uid=job-b

[KFI]
KfiNames=Invoice

[KFI_Invoice]
BuildVersion=5022
Uid=kfi-1
FieldCount=1

[KFI_Invoice_Zones]
IndexName0=Number
IndexMaxLength0=12

[Upload]
UploadNames=To DMS

[Upload_To DMS]
BuildVersion=5022
Uid=upload-1
FieldCount=1
FieldId0=1
FieldName0=Title
Mandatory0=True

[Routing]
RoutingNames=Inbox

[Routing_Inbox]
BuildVersion=5022
Uid=route-1
Enabled=True
RoutingTemplateName=Invoice
KfiUid=kfi-1
RoutingRules=UNMATCHED

[Routing_Inbox_UNMATCHED]
BaseFileName=doc
";

        [Fact]
        public void ReadsTheIniIntoTheModelsAndWritesThemBackUnchanged()
        {
            var app = Read(NewFile("settings.ini", Settings));

            Assert.Equal("mail.example", app.SmtpHost);
            Assert.Equal(2525, app.SmtpPort);
            Assert.Equal(new[] { "Job A", "Job B" }, app.Jobs.Select(j => j.Name));
            var profile = app.Jobs[0].ScanProfiles.Single();
            Assert.Equal(("Default", 140, true), (profile.Name, profile.Brightness, profile.UseDuplex));
            Assert.Equal(12, app.Kfis.Single().Fields.Single().MaxLength);
            Assert.True(app.Uploads.Single().Fields.Single().Mandatory);
            var route = app.Routes.Single();
            // The route finds its KFI through KfiUid kfi-1 and gets back the one named Invoice,
            // which matches RoutingTemplateName.
            Assert.Equal(("route-1", "Invoice", "kfi-1"), (route.Meta.Uid, route.Kfi.Name, route.Kfi.Uid));
            Assert.Equal("doc", route.RoutingRules.Single().BaseFileName);

            var copy = NewFile("copy.ini");
            var config = new ConfigFile(copy);
            Assert.True(new IniSerialiser(config, NullLogger.Instance).Serialise(app).Succeeded);
            config.Save();

            // Comparing the JSON of the two models checks every serialised value at once, so
            // anything the writer drops or changes fails the test on the second read.
            Assert.Equal(JsonConvert.SerializeObject(app), JsonConvert.SerializeObject(Read(copy)));
        }

        [Fact]
        public void UpgradesSettingsSavedByAnOlderBuild()
        {
            // Build 3317 stored the MelriDex connection as plugin properties of a "DorsaRix" KFI.
            var app = Read(NewFile("old.ini", @"[Settings]
BuildVersion=5022
[KFI]
KfiNames=Legacy
[KFI_Legacy]
BuildVersion=3317
EdrmsIntegrationType=DorsaRix
PluginPropertyNames=[host][username][password]
PluginPropertyValues=[srv.example][anna][pw]
"));

            // The KFI saved at build 3317 comes back with its integration type changed, the host
            // and username moved into ConnectorSettings, the plugin properties emptied and its
            // build raised to the current one.
            var kfi = app.Kfis.Single();
            Assert.Equal("MelriDex", kfi.EdrmsIntegrationType);
            Assert.Equal("srv.example", kfi.ConnectorSettings["MelriDex.Connection.Host"]);
            Assert.Equal("anna", kfi.ConnectorSettings["MelriDex.Connection.Username"]);
            Assert.Empty(kfi.PluginSettings.Properties);
            Assert.Equal(PrimaryMetaSettings.CurrentBuildVersion, kfi.Meta.BuildVersion);
        }

        [Fact]
        public void JsonSerialiserWritesAndReadsTheSameConfiguration()
        {
            // The options carry the build version written into each file, which the test expects
            // to be 5022.
            var options = new JsonSettingsSerialiserOptions(PrimaryMetaSettings.CurrentBuildVersion);
            // Registers the model serialiser declared below; its three keys are what the file
            // holds for the timeout.
            options.AddModelSerialiser(new RouteTimeoutSerialiser());
            var serialiser = new JsonSettingsSerialiser(NullLogger.Instance, options);
            var timeout = new RouteTimeoutConfiguration { EmailNotification = true, EmailAddresses = "ops@example", LimitMinutes = 45 };
            var path = NewFile("timeout.json");

            serialiser.WriteToFile(path, timeout);
            var read = serialiser.ReadFromFile<RouteTimeoutConfiguration>(path);

            // The expected text includes a colon and a space, so it relies on the written JSON
            // being indented.
            Assert.Contains("\"BuildVersion\": 5022", File.ReadAllText(path));
            Assert.Equal((true, "ops@example", 45), (read.EmailNotification, read.EmailAddresses, read.LimitMinutes));
        }

        [Fact]
        public void StoresASecretSettingEncodedAndReadsItBack()
        {
            var path = NewFile("secret.ini");
            var config = new ConfigFile(path);
            new IniSerialiser(config, NullLogger.Instance).Serialise(new ApplicationConfiguration { SmtpPassword = new SecretSetting("s3cret") });
            config.Save();

            // Single fails the test unless exactly one SMTPPassword line was written.
            var line = File.ReadAllLines(path).Single(l => l.StartsWith("SMTPPassword="));
            // The stored value must equal what DEValue.EValue returns for the same text and must
            // not contain the plain text, yet reading the file back restores the plain value.
            Assert.Equal("SMTPPassword=" + new DEValue().EValue("s3cret"), line);
            Assert.DoesNotContain("s3cret", line);
            Assert.Equal("s3cret", Read(path).SmtpPassword.Value);
        }

        [Fact]
        public void SavingMoreUploadColumnWidthsThanTheDefaultsStillWritesTheLaterSettings()
        {
            var path = NewFile("widths.ini");
            var config = new ConfigFile(path);
            // The collection initializer adds one width beyond the defaults; UseDefaultScanner is
            // the later setting that the test reads back as true.
            var app = new ApplicationConfiguration { UploadColumnWidths = { 120 }, UseDefaultScanner = true };

            Assert.True(new IniSerialiser(config, NullLogger.Instance).Serialise(app).Succeeded);
            config.Save();

            Assert.True(Read(path).UseDefaultScanner);
        }

        [Fact]
        public void UpgradeKeepsTheAnnotationStylesMovedFromTheSettingsSection()
        {
            // Before build 3174 the annotation keys were kept in [Settings] as NotateXpress constants.
            var tools = Read(NewFile("annotations.ini", @"[Settings]
BuildVersion=3100
EllipseTool_BackStyle=3003
LineTool_PenStyle=5001
")).AnnotationTools;

            // Only the ellipse and line keys are in the file, yet the test expects
            // TextToolBackStyle to come out Raised too, next to the two converted values.
            Assert.Equal((AnnotationBackStyles.Raised, AnnotationLineStyles.Dash, AnnotationBackStyles.Raised),
                (tools.EllipseToolBackStyle, tools.LineToolPenStyle, tools.TextToolBackStyle));
        }

        [Fact]
        public void JsonDictionarySettingReadsBackWhatWasSaved()
        {
            var saved = new JObject();
            // The dictionary is saved into a JObject that is then re-parsed from its text, so the
            // reader sees only what the serialised JSON holds.
            new JsonModelReaderWriter(NullLogger.Instance, saved).SaveSetting("Headers", new Dictionary<string, string> { ["Accept"] = "text/plain" });

            var reader = new JsonModelReaderWriter(NullLogger.Instance, JObject.Parse(saved.ToString()));

            // GetSetting gets StringComparer.Ordinal, so the key must match "Accept" exactly.
            Assert.Equal("text/plain", reader.GetSetting("Headers", new Dictionary<string, string>(), StringComparer.Ordinal)["Accept"]);
        }

        /// <summary>The JSON form of a route timeout, as a model serialiser writes it.</summary>
        private sealed class RouteTimeoutSerialiser : IJsonModelSerialiser<RouteTimeoutConfiguration>
        {
            public void Serialise(IJsonModelReaderWriter writer, RouteTimeoutConfiguration model)
            {
                // These are the same three keys that Deserialise reads, and for missing keys it
                // falls back to false, an empty string and 0.
                writer.SaveSetting("EmailNotification", model.EmailNotification);
                writer.SaveSetting("EmailAddresses", model.EmailAddresses);
                writer.SaveSetting("LimitMinutes", model.LimitMinutes);
            }

            public void Deserialise(IJsonModelReaderWriter reader, RouteTimeoutConfiguration model)
            {
                model.EmailNotification = reader.GetSetting("EmailNotification", false);
                model.EmailAddresses = reader.GetSetting("EmailAddresses", string.Empty);
                model.LimitMinutes = reader.GetSetting("LimitMinutes", 0);
            }

            /// <summary>
            /// Does nothing, so a file from any build is read as it stands.
            /// </summary>
            public void UpgradeSettings(int save_build_version, IJsonModelReaderWriter reader, RouteTimeoutConfiguration model)
            {
            }
        }
    }
}
