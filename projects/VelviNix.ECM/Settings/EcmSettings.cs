/*
 * Reads and writes the schema settings as XML through one serializer shared by every instance.
 * Load deserializes into a new object and copies its version and three lists onto this one, so
 * code holding this instance sees the file's values. Save writes the current object as it stands.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace PriraTor.Connectors.VelviNix.Ecm.Settings
{
    /// <summary>
    /// The ECM settings (document schema) file a connection names: the document fields, search profiles and note
    /// templates, kept as XML.
    /// </summary>
    public class EcmSettings
    {
        /// <summary>
        /// Built once for the type and used by both Load and Save.
        /// </summary>
        private static readonly XmlSerializer Serializer = new XmlSerializer(typeof(EcmSettings));

        public string PluginVersion { get; set; }

        public List<FieldProperties> Fields { get; set; } = new List<FieldProperties>();

        public List<SearchFormProfile> SearchFormProfiles { get; set; } = new List<SearchFormProfile>();

        public List<NoteTemplate> NoteTemplates { get; set; } = new List<NoteTemplate>();

        public void Load(string file_path)
        {
            using (var stream = File.OpenRead(file_path))
            {
                // Malformed XML or a different root element makes Deserialize throw, and this
                // object is then left unchanged.
                var loaded = (EcmSettings)Serializer.Deserialize(stream);
                PluginVersion = loaded.PluginVersion;
                Fields = loaded.Fields;
                SearchFormProfiles = loaded.SearchFormProfiles;
                NoteTemplates = loaded.NoteTemplates;
            }
        }

        public void Save(string file_path)
        {
            // File.Create replaces any existing content of the file.
            using (var stream = File.Create(file_path))
            {
                Serializer.Serialize(stream, this);
            }
        }
    }
}
