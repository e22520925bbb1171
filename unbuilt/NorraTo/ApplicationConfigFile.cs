/*
 * Reads and edits the add entries under /configuration/appSettings of an XML config file. The
 * document is loaded on first access to Document and cached until Filename changes or
 * ResetDocument is called. Lookups and edits work on that cached copy, and nothing reaches disk
 * until Save runs, either directly or through SetAppSettingValue with its Save flag set.
 */
using System.Xml;

namespace NorraTo
{
    // classe de gestion du fichier de configuration de l'application (appSettings)

    public class ApplicationConfigFile
    {
        /// <summary>
        /// Cached parsed file; null means the next Document access loads it again from Filename.
        /// </summary>
        private XmlDocument FDocument = null;
        private string FFilename = "";
        public string Filename
        {
            get { return FFilename; }
            set
            {
                FFilename = value;
                // Dropping the cache makes the next Document access load the new file.
                FDocument = null;
            }
        }

        public XmlDocument Document
        {
            get
            {
                // The result is null only when Filename is null; an empty or missing path makes
                // Load throw.
                if ((FDocument == null) && (Filename != null))
                {
                    FDocument = new XmlDocument();
                    FDocument.Load(Filename);
                }
                return FDocument;
            }
        }
        public ApplicationConfigFile(string Filename)
        {
            this.Filename = Filename;
        }
        public XmlElement GetAppSettingNode(string Key, bool AutoCreate)
        {
            if (Document != null)
            {
                // The first element whose key attribute matches is returned, so later duplicates
                // of the same key are never reached.
                XmlNodeList Nodes = Document.SelectNodes("/configuration/appSettings/add");
                foreach (XmlNode CurNode in Nodes)
                {
                    if (CurNode is XmlElement)
                    {
                        XmlElement Element = (XmlElement)CurNode;
                        if (Element.GetAttribute("key") == Key)
                            return Element;
                    }
                }
                // A missing appSettings element is created under the configuration root, and the
                // new add element carries only a key until a value is set.
                if (AutoCreate)
                {
                    XmlNode ConfigurationNode = Document.SelectSingleNode("/configuration");
                    XmlNode AppSettingsNode = Document.SelectSingleNode("/configuration/appSettings");
                    if (AppSettingsNode == null)
                    {
                        AppSettingsNode = Document.CreateElement("appSettings");
                        ConfigurationNode.AppendChild(AppSettingsNode);
                    }
                    XmlElement NewElement = Document.CreateElement("add");
                    NewElement.SetAttribute("key", Key);
                    AppSettingsNode.AppendChild(NewElement);
                    return NewElement;
                }
            }
            return null;
        }
        public void Save()
        {
            Document.Save(Filename);
        }
        public void ResetDocument()
        {
            FDocument = null;
        }
        public string GetAppSettingValue(string Key)
        {
            XmlElement Element = GetAppSettingNode(Key, false);
            // A missing key gives null, while an entry with no value attribute gives an empty
            // string.
            if (Element != null)
                return Element.GetAttribute("value");
            else
                return null;
        }
        /// <summary>
        /// The entry is created if absent, and the Save flag decides whether the file is rewritten
        /// at once.
        /// </summary>
        public void SetAppSettingValue(string Key, string Value, bool Save)
        {
            XmlElement Element = GetAppSettingNode(Key, true);
            if (Element != null)
            {
                Element.SetAttribute("value", Value);
                // The this prefix is needed because the Save parameter hides the method name.
                if (Save)
                    this.Save();
            }
        }
    }
}
