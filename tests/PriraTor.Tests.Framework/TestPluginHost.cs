namespace PriraTor.Tests.Framework
{
    using System;
    using System.Linq;
    using PriraTor.Interfaces;
    using PriraTor.PluginUtils.Common;

    /// <summary>
    /// What the PluginHost gives a classic plugin (its settings and log), and its calls, for the plugin tests of the
    /// jobs that show dialogs, which the PluginHost runs without.
    /// </summary>
    internal class TestPluginHost : ISystemSettings, IPluginHostSettings, ILogging
    {
        /// <summary>Initialises the plugin with this host's settings and log, then connects with the values given by ID.</summary>
        public bool Start(IConnection connection, params string[] id_values)
        {
            ISystemSettings settings = this;
            ILogging log = this;
            connection.Initialise(ref settings, ref log);
            var parameters = Values(connection.ConnectionParameters, id_values);
            return connection.Connect(ref parameters);
        }

        /// <summary>The parameters with their default values, and the values given as id, value, id, value...</summary>
        public static UserConfigurableParameter[] Values(UserConfigurableParameter[] parameters, params string[] id_values)
        {
            return (parameters ?? new UserConfigurableParameter[0]).Select(p =>
            {
                var i = Array.IndexOf(id_values, p.ID);
                p.Value = i >= 0 && i % 2 == 0 ? id_values[i + 1] : p.DefaultValue;
                return p;
            }).ToArray();
        }

        public string ReplacePlaceholders(string input_text, bool include_secure_placeholders) => input_text;

        public bool MergeDocuments(string source_file, string target_file) => false;
        public bool IsServiceMode => true;
        public bool IsValidationMode => false;
        public string ValidationErrorMessage { get; set; }

        public void LogPluginMessage(string log_message, PluginDebugLevel log_level) { }
        public void LogUserErrorMessage(string error_message) { }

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
