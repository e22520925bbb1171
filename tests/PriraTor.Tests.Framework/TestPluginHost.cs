namespace PriraTor.Tests.Framework
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using PriraTor.Interfaces;
    using PriraTor.PluginUtils.Common;

    /// <summary>
    /// What the PluginHost gives a classic plugin (settings with its placeholder service, the log, the upload
    /// status), and its calls, for the plugin tests until the PluginHost runs them.
    /// </summary>
    internal class TestPluginHost : ISystemSettings, IPluginHostSettings, ILogging, IStatusProvider
    {
        public readonly Dictionary<string, string> Placeholders = new Dictionary<string, string>();
        public readonly List<string> UserMessages = new List<string>();

        /// <summary>
        /// The PluginHost's services (the host beside the runtime) made, as its Main makes them, for the plugin in its
        /// project's output folder, which holds the plugin's dependencies as an install does (the tests' own folder
        /// lacks System.Resources.Extensions).
        /// </summary>
        public static void InstallInPluginHost(string project)
        {
            var host = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PluginHost", "PriraTor.PluginHost.exe"));
            Activator.CreateInstance(host.GetType("PriraTor.PluginHost.PluginHostServices"), Path.Combine(TestPaths.Root, "projects", project, "bin", "Debug", "net48", project + ".dll"), null);
        }

        /// <summary>Initialises the plugin with this host's settings and log, then connects with the values given by ID.</summary>
        public bool Start(IConnection connection, params string[] id_values)
        {
            ISystemSettings settings = this;
            ILogging log = this;
            connection.Initialise(ref settings, ref log);
            var parameters = Values(connection.ConnectionParameters, id_values);
            return connection.Connect(ref parameters);
        }

        /// <summary>Uploads with the plugin's upload parameters at their defaults but for the values given by ID.</summary>
        public bool Upload(IConnection connection, string document_path, string index_file_path, UploadTargetField[] fields, params string[] id_values)
        {
            var parameters = Values(connection.UploadHandler.UploadParameters, id_values);
            IStatusProvider status = this;
            return connection.UploadHandler.UploadDocument(document_path, index_file_path, ref fields, ref parameters, ref status);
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

        /// <summary>Upload fields given as name, value, name, value...</summary>
        public static UploadTargetField[] Fields(params string[] name_values)
        {
            return Enumerable.Range(0, name_values.Length / 2)
                .Select(i => new UploadTargetField { FieldName = name_values[2 * i], Value = name_values[2 * i + 1] }).ToArray();
        }

        public string ReplacePlaceholders(string input_text, bool include_secure_placeholders)
        {
            return Placeholders.Aggregate(input_text, (text, p) => text.Replace("{" + p.Key + "}", p.Value));
        }

        public bool MergeDocuments(string source_file, string target_file) => false;
        public bool IsServiceMode => true;
        public bool IsValidationMode => false;
        public string ValidationErrorMessage { get; set; }

        public void LogPluginMessage(string log_message, PluginDebugLevel log_level) { }
        public void LogUserErrorMessage(string error_message) => UserMessages.Add(error_message);

        public int ProgessIncrements { get; set; }
        public int ProgressPosition { get; set; }
        public string StatusMessage { get; private set; }
        public void IncrementStatus(string status_message) => SetStatus(status_message, ProgressPosition + 1);
        public void SetStatus(string status_message, int progress_position)
        {
            StatusMessage = status_message;
            ProgressPosition = progress_position;
        }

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
