// Stands in for the eDOCS DM server behind the PCD objects: the folder EDOCS_DM_DATA names holds one folder a
// library, each with `people` (USER_ID=password lines), `forms` (the object types and search forms it has, one a
// line), `profiles/<number>` (NAME=VALUE lines) and `files/<number>-<version>` (the content of that version).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Interop.eDocsDM.PCDClient
{
    internal static class DmStore
    {
        public const string OBJECT_TYPE = "%OBJECT_TYPE";
        public const string VERSION_ID = "%VERSION_ID";
        public const string LOCKED = "%LOCKED";

        /// <summary>The libraries of the sessions the logins opened, by DST.</summary>
        private static readonly Dictionary<string, string> _sessions = new Dictionary<string, string>();

        public static string Root => Environment.GetEnvironmentVariable("EDOCS_DM_DATA");

        /// <summary>
        /// An unset or missing EDOCS_DM_DATA lists no library, so Library gives null.
        /// </summary>
        public static IEnumerable<string> Libraries() => !Directory.Exists(Root ?? "") ? Enumerable.Empty<string>() : Directory.GetDirectories(Root).Select(Path.GetFileName).OrderBy(name => name, StringComparer.OrdinalIgnoreCase);

        public static string Library(string name) => Libraries().FirstOrDefault(library => string.Equals(library, name, StringComparison.OrdinalIgnoreCase));

        public static string OpenSession(string library)
        {
            var dst = Guid.NewGuid().ToString("N");
            lock (_sessions)
                _sessions[dst] = library;
            return dst;
        }

        /// <summary>The library of the session, or null for a DST no login gave.</summary>
        public static string SessionLibrary(string dst)
        {
            lock (_sessions)
                return dst != null && _sessions.TryGetValue(dst, out var library) ? library : null;
        }

        public static bool HasForm(string library, string form) => ReadLines(library, "forms").Any(line => string.Equals(line.Trim(), form, StringComparison.OrdinalIgnoreCase));

        public static string Password(string library, string user) => Read(Path.Combine(Root, library, "people")).FirstOrDefault(p => string.Equals(p.Key, user, StringComparison.OrdinalIgnoreCase)).Value;

        public static string ProfilePath(string library, string number) => Path.Combine(Root, library, "profiles", number);

        public static string ContentPath(string library, string number, string version) => Path.Combine(Root, library, "files", number + "-" + version);

        public static IEnumerable<string> ProfileNumbers(string library)
        {
            var folder = Path.Combine(Root, library, "profiles");
            return Directory.Exists(folder) ? Directory.GetFiles(folder).Select(Path.GetFileName).Where(name => name.All(char.IsDigit)).OrderBy(int.Parse) : Enumerable.Empty<string>();
        }

        /// <summary>Saves a new profile under the next free number and returns the number.</summary>
        public static string Create(string library, IDictionary<string, string> properties)
        {
            Directory.CreateDirectory(Path.Combine(Root, library, "profiles"));
            // Starts one above the highest all-digit profile name, or at 1 when there is none. If
            // CreateNew fails because that file exists, it tries the next number; other IO errors
            // propagate.
            for (var number = ProfileNumbers(library).Select(int.Parse).DefaultIfEmpty(0).Max() + 1; ; number++)
            {
                try
                {
                    using (var writer = new StreamWriter(new FileStream(ProfilePath(library, number.ToString()), FileMode.CreateNew)))
                        foreach (var property in properties)
                            writer.WriteLine(property.Key + "=" + property.Value);
                    return number.ToString();
                }
                catch (IOException) when (File.Exists(ProfilePath(library, number.ToString())))
                {
                }
            }
        }

        public static void Save(string path, IDictionary<string, string> properties) => File.WriteAllLines(path, properties.Select(p => p.Key + "=" + p.Value));

        public static Dictionary<string, string> Read(string path)
        {
            var properties = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            // Skips lines without '=' and splits the others at the first '=', so values may hold
            // '='. A repeated key, in any case, keeps its last value.
            if (File.Exists(path))
                foreach (var line in File.ReadAllLines(path).Where(line => line.Contains("=")))
                    properties[line.Substring(0, line.IndexOf('='))] = line.Substring(line.IndexOf('=') + 1);
            return properties;
        }

        private static IEnumerable<string> ReadLines(string library, string name)
        {
            var path = Path.Combine(Root, library, name);
            return File.Exists(path) ? File.ReadAllLines(path) : Enumerable.Empty<string>();
        }
    }
}
