namespace PriraTor.Tests.Plugins
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using PriraTor.Integrations;
    using PriraTor.Integrations.Plugins;
    using PriraTor.Interfaces;
    using PriraTor.Tests.Integrations;

    /// <summary>
    /// A classic plugin as the application runs it: its project's whole output folder copied to Plugins/Name/, the
    /// catalogue's manifest made in a PluginHost, and the runtime's Plugin (the one the manager would keep behind its
    /// licence check) loaded in another, with this job context attached. The environment given is the hosts' (they
    /// inherit it) until Dispose.
    /// </summary>
    public sealed class HostedPlugin : IPluginContext, IDisposable
    {
        private readonly Dictionary<string, string> _environment = new();

        public HostedPlugin(string project, params (string Name, string Value)[] environment)
        {
            foreach (var (name, value) in environment)
            {
                _environment[name] = Environment.GetEnvironmentVariable(name);
                Environment.SetEnvironmentVariable(name, value);
            }
            Root = Path.Combine(Path.GetTempPath(), "plugin-" + Guid.NewGuid().ToString("N"));
            var output = Path.Combine(Checkout, "projects", project, "bin", "Debug", "net48");
            foreach (var file in Directory.GetFiles(output, "*", SearchOption.AllDirectories))
            {
                var copy = Path.Combine(Root, "Plugins", project, Path.GetRelativePath(output, file));
                Directory.CreateDirectory(Path.GetDirectoryName(copy));
                File.Copy(file, copy);
            }
            var catalogue = new CatalogueFile(Path.Combine(Root, "Integrations.json"), false, Logger);
            catalogue.RefreshPluginAssemblies(Path.Combine(Root, "Core"), Path.Combine(Root, "Plugins"));
            var info = catalogue.PluginAssemblies.Single();
            Plugin = new Plugin(info.FilePath, info.AssemblyVersion, info.Plugin, new PluginLicenseQuery(IntegrationFolders.NoModules(), info.FilePath), null, Logger);
            Plugin.EnsureLoaded();
            Plugin.AttachContext(this);
        }

        public static string Checkout { get; } = FindCheckout();

        public string Root { get; }

        public ListLogger Logger { get; } = new();

        public Plugin Plugin { get; }

        /// <summary>The placeholders the application replaces for the plugin, {name} by value.</summary>
        public Dictionary<string, string> Placeholders { get; } = new();

        /// <summary>What the plugin logged, through the host's log callback.</summary>
        public IEnumerable<string> Log => Logger.Messages.Where(m => m.Contains(" -> ")).Select(m => m.Substring(m.IndexOf(" -> ") + 4));

        /// <summary>A new folder under the root.</summary>
        public string NewFolder(string name) => Directory.CreateDirectory(Path.Combine(Root, name)).FullName;

        /// <summary>The connect job: the plugin's connection parameters with the values given as id, value...</summary>
        public bool Connect(params string[] id_values)
        {
            var parameters = Values(Plugin.ConnectionInterface.ConnectionParameters, id_values);
            return Plugin.ConnectionInterface.Connect(ref parameters);
        }

        /// <summary>The upload job, with the plugin's upload parameters at their defaults but for the values given by id.</summary>
        public bool Upload(string document_path, string index_file_path, UploadTargetField[] fields, params string[] id_values)
        {
            var upload = Plugin.UploadInterface;
            return upload.UploadDocument(document_path, index_file_path, fields, Values(upload.UploadParameters, id_values)).Success;
        }

        /// <summary>A KFI browse of a field holding values, with the browse parameters given by id; values as the field ends.</summary>
        public int Browse(ref string[] values, ref string[] hidden, params string[] id_values)
        {
            var kfi = Plugin.KfiInterface;
            var parameters = Values(kfi.FieldBrowseParameters, id_values);
            return kfi.BrowseField(ref parameters, ref values, ref hidden);
        }

        /// <summary>The parameters with their default values, and the values given as id, value, id, value...</summary>
        public static UserConfigurableParameter[] Values(UserConfigurableParameter[] parameters, params string[] id_values)
        {
            return parameters.Select(p =>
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

        #region IPluginContext

        public nint OwnerHwnd => 0;

        public bool SuppressDialogs => true;

        public List<string> UserErrorMessages { get; set; } = new();

        public string ReplacePlaceholders(string input_text, bool include_secure_placeholders) =>
            Placeholders.Aggregate(input_text, (text, p) => text.Replace("{" + p.Key + "}", p.Value));

        public string GetGlobalAdhocSetting(string name, string default_value, bool is_encrypted, bool is_path) => default_value;

        public void SetGlobalAdhocSetting(string name, string new_value, bool is_encrypted, bool is_path) => throw new NotSupportedException();

        public string GetLocalAdhocSetting(string name, string default_value, bool is_encrypted, bool is_path) => default_value;

        public void SetLocalAdhocSetting(string name, string new_value, bool is_encrypted, bool is_path) => throw new NotSupportedException();

        #endregion

        private static string FindCheckout([CallerFilePath] string source = null)
        {
            var folder = new DirectoryInfo(Path.GetDirectoryName(source));
            while (!File.Exists(Path.Combine(folder.FullName, "PriraTor.sln")))
                folder = folder.Parent;
            return folder.FullName;
        }

        public void Dispose()
        {
            Plugin.Dispose();
            foreach (var (name, value) in _environment)
                Environment.SetEnvironmentVariable(name, value);
            Directory.Delete(Root, true);
        }
    }
}
