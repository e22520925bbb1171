// Stands in for the Authority client's data modules and its module enquiry dialog, shared by the AuthDRIX and
// Interop.AuthDRIX stand-ins. The modules are read from the XML file named by AUTHDRIX_DATA:
// <AuthDRIX Server="..."><Module Alias="NRENQ" Name="..."><Record><NAR_NUM>101</NAR_NUM>...</Record></Module></AuthDRIX>
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace AuthDRIX
{
    /// <summary>
    /// Parses the module file again on every access, so edits take effect at the next call. Module
    /// aliases and field names match case-insensitively, but Lookup compares field values exactly
    /// after trimming the query's value. Show's columns are every field name that any record has, a
    /// record lacking one shows an empty cell, and the chosen record's own fields come back, or
    /// Cancelled when nothing is picked.
    /// </summary>
    internal static class ModuleData
    {
        /// <summary>What ShowModuleXML returns when the user cancels the enquiry.</summary>
        public const string Cancelled = "0";

        static string FilePath => Environment.GetEnvironmentVariable("AUTHDRIX_DATA") ?? "";

        static XElement Load() => XDocument.Load(FilePath).Root;

        public static bool IsActive => File.Exists(FilePath);

        public static string Server => (string)Load().Attribute("Server");

        static XElement Module(string alias)
        {
            return Load().Elements("Module").FirstOrDefault(m => string.Equals((string)m.Attribute("Alias"), alias, StringComparison.OrdinalIgnoreCase))
                ?? throw new ArgumentException($"Unknown module: {alias}");
        }

        static XElement Field(XElement record, string name)
        {
            return record.Elements().FirstOrDefault(f => string.Equals(f.Name.LocalName, name, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>The data_field of the first record that the query MODULE.FIELD=VALUE finds.</summary>
        public static string Lookup(string lookup_query, string data_field)
        {
            var parts = lookup_query.Split(new[] { '=' }, 2);
            var names = parts[0].Trim().Split('.');
            if (parts.Length < 2 || names.Length != 2)
            {
                throw new ArgumentException($"Invalid lookup query: {lookup_query}");
            }
            var record = Module(names[0]).Elements("Record").FirstOrDefault(r => Field(r, names[1])?.Value == parts[1].Trim())
                ?? throw new InvalidOperationException($"No record found for {lookup_query}");
            return Field(record, data_field)?.Value ?? throw new InvalidOperationException($"Unknown field: {data_field}");
        }

        /// <summary>Shows the module's records; the one the user picks comes back as &lt;root&gt;&lt;FIELD&gt;value&lt;/FIELD&gt;...&lt;/root&gt;.</summary>
        public static string Show(string prog_alias)
        {
            var module = Module(prog_alias);
            var records = module.Elements("Record").ToList();
            using (var form = new Form { Name = "AuthDRIX", Text = (string)module.Attribute("Name") ?? prog_alias, StartPosition = FormStartPosition.CenterScreen })
            {
                var list = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, MultiSelect = false };
                var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
                var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Bottom };
                foreach (var field in records.SelectMany(r => r.Elements()).Select(f => f.Name.LocalName).Distinct())
                {
                    list.Columns.Add(field, 100);
                }
                foreach (var record in records)
                {
                    list.Items.Add(new ListViewItem(list.Columns.Cast<ColumnHeader>().Select(c => Field(record, c.Text)?.Value ?? "").ToArray()));
                }
                form.Controls.AddRange(new Control[] { list, ok, cancel });
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                if (form.ShowDialog() != DialogResult.OK || list.SelectedIndices.Count == 0)
                {
                    return Cancelled;
                }
                return new XElement("root", records[list.SelectedIndices[0]].Elements()).ToString(SaveOptions.DisableFormatting);
            }
        }
    }
}
