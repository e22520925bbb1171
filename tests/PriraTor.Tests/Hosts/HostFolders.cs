namespace PriraTor.Tests.Hosts
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// An application folder made for a host test: one .NET Framework assembly of the checkout copied in as
    /// Connectors/Name/Name.dll or Plugins/Name/Name.dll, where the catalogue looks for it.
    /// </summary>
    public sealed class HostFolders : IDisposable
    {
        public HostFolders(string kind, string built_assembly, string name)
        {
            Root = Path.Combine(Path.GetTempPath(), "hosts-" + Guid.NewGuid().ToString("N"));
            IntegrationsFolder = Path.Combine(Root, kind);
            var assembly_path = Path.Combine(IntegrationsFolder, name, name + ".dll");
            Directory.CreateDirectory(Path.GetDirectoryName(assembly_path));
            File.Copy(Path.Combine(Checkout(), built_assembly), assembly_path);
        }

        public string Root { get; }

        public string IntegrationsFolder { get; }

        public string CataloguePath => Path.Combine(Root, "Integrations.json");

        /// <summary>A new folder under the root.</summary>
        public string NewFolder(string name) => Directory.CreateDirectory(Path.Combine(Root, name)).FullName;

        private static string Checkout([CallerFilePath] string source = null)
        {
            var folder = new DirectoryInfo(Path.GetDirectoryName(source));
            while (!File.Exists(Path.Combine(folder.FullName, "PriraTor.sln")))
                folder = folder.Parent;
            return folder.FullName;
        }

        /// <summary>
        /// The host process the runtime of that process id started (its command line names its parent). A host the
        /// runtime started for the catalogue may still be ending: the one left once it has gone is the connector's.
        /// </summary>
        public static Process HostOf(int runtime_id)
        {
            var parent = "--parent-process-id\0" + runtime_id + "\0";
            for (int attempt = 0; ; attempt++)
            {
                var hosts = Directory.GetDirectories("/proc").Select(Path.GetFileName).Where(pid => pid.All(char.IsDigit))
                    .Where(pid => File.Exists($"/proc/{pid}/cmdline") && File.ReadAllText($"/proc/{pid}/cmdline").Contains(parent)).ToList();
                if (hosts.Count == 1 || attempt == 300)
                    return Process.GetProcessById(int.Parse(hosts.Single()));
                System.Threading.Thread.Sleep(100);
            }
        }

        public void Dispose()
        {
            Directory.Delete(Root, true);
        }
    }
}
