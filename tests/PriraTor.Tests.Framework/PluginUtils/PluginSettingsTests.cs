/*
 * Tests plugin settings persistence and placeholder replacement. Window bounds are saved into a
 * per-store XML file under the settings folder, which each test points at a fresh shared folder
 * through XDG_CONFIG_HOME. They are then read back by a new PluginSettings instance, so only the
 * file can carry them across. The placeholder tests give the settings a host whose replacement is
 * a plain string swap, so each expected result can be worked out by hand.
 */
namespace PriraTor.Tests.Framework.PluginUtils
{
    using System;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using PriraTor.Interfaces;
    using PriraTor.PluginUtils.Common;
    using Xunit;

    [Collection(FormsCollection.Name)]
    public class PluginSettingsTests
    {
        /// <summary>The application data folder the plugin settings go to in these tests (Mono reads XDG_CONFIG_HOME).</summary>
        internal static readonly string AppData = TestPaths.NewFolder();

        public PluginSettingsTests()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", AppData);
        }

        private class SavedForm : Form { }

        [Fact]
        public void FormSettingsComeBackThroughANewInstanceAsAfterARestart()
        {
            // Manual start position keeps the given bounds instead of letting the system place the
            // form.
            using (var form = new SavedForm { StartPosition = FormStartPosition.Manual, Bounds = new Rectangle(40, 50, 420, 310) })
            {
                // The form is disposed right after saving, so the next form can only get these
                // bounds from the file.
                new PluginSettings(null, new PluginLogger(null)).SaveFormSettings(SettingStores.PluginJob, form);
            }

            // The store name becomes the file name: PluginJob gives PluginJob.xml under
            // PriraTor/PluginSettings.
            Assert.True(File.Exists(Path.Combine(AppData, "PriraTor", "PluginSettings", "PluginJob.xml")));
            using (var form = new SavedForm())
            {
                new PluginSettings(null, new PluginLogger(null)).LoadFormSettings(SettingStores.PluginJob, form);
                Assert.Equal(new Rectangle(40, 50, 420, 310), form.Bounds);
            }
            using (var form = new SavedForm { Bounds = new Rectangle(1, 2, 300, 200) })
            {
                // Another store holds nothing for the form, so it stays as it is.
                new PluginSettings(null, new PluginLogger(null)).LoadFormSettings(SettingStores.PluginUpload, form);
                Assert.Equal(new Rectangle(1, 2, 300, 200), form.Bounds);
            }
        }

        /// <summary>
        /// A host whose replacement swaps {user} always and {password} only when secure
        /// placeholders are included; its other members return fixed values.
        /// </summary>
        private class HostSettings : IPluginHostSettings
        {
            public string ReplacePlaceholders(string input_text, bool include_secure_placeholders)
            {
                return input_text.Replace("{user}", "alice").Replace("{password}", include_secure_placeholders ? "secret" : "{password}");
            }
            public bool MergeDocuments(string source_file, string target_file) => false;
            public bool IsServiceMode => false;
            public bool IsValidationMode => false;
            public string ValidationErrorMessage { get; set; }
        }

        [Fact]
        public void PlaceholdersAreReplacedByTheHostAndSecureOnesOnlyWhenAsked()
        {
            // With no host the text comes back unchanged.
            ISystemSettings host = null;
            Assert.Equal("C:/{user}", new PluginSettings(host, null).ReplacePlaceholders("C:/{user}", false, true, false));

            var settings = new PluginSettings(new SystemSettings(), null);
            // Both ordinary calls leave {password} in place, so these paths do not include secure
            // placeholders.
            Assert.Equal("alice {password}", settings.ReplacePlaceholders("{user} {password}", false, true, false));
            Assert.Equal("alice {password}", settings.ReplacePlaceholders("{user} {password}", replacedGlobal: true));
            // Only the secure call has the host replace the password as well.
            Assert.Equal("alice secret", settings.ReplaceSecurePlaceholders("{user} {password}"));
        }

        /// <summary>A host's ISystemSettings that also offers the placeholder service.</summary>
        private class SystemSettings : HostSettings, ISystemSettings
        {
            /// <summary>
            /// Every getter returns its default and every save does nothing, so only the
            /// placeholder service is exercised.
            /// </summary>
            public string StringSetting(string key_path, string default_value) => default_value;
            public void SaveStringSetting(string key_path, string new_value) { }
            public int IntegerSetting(string key_path, int default_value) => default_value;
            public void SaveIntegerSetting(string key_path, int new_value) { }
            public double DoubleSetting(string key_path, double default_value) => default_value;
            public void SaveDoubleSetting(string key_path, double new_value) { }
            public DateTime DateSetting(string key_path, DateTime default_value) => default_value;
            public void SaveDateSetting(string key_path, DateTime new_value) { }
            public bool BooleanSetting(string key_path, bool default_value) => default_value;
            public void SaveBooleanSetting(string key_path, bool new_value) { }
            public string EncryptedSetting(string key_path, string default_value) => default_value;
            public void SaveEncryptedSetting(string key_path, string new_value) { }
            public string PathSetting(string key_path, string default_value) => default_value;
            public void SavePathSetting(string key_path, string new_value) { }
            public string[] ArraySetting(string key_path, ref string[] default_value) => default_value;
            public void SaveArraySetting(string key_path, ref string[] new_value) { }
        }
    }
}
