/*
 * Keeps an archive's index as an XML document stored in store.xml inside the archive folder. The
 * document has three sections: numbered field names under structure, record elements under data,
 * and named setting elements under settings. InitIndexFile builds and saves a fresh index from a
 * list of field names, and it is the only method here that writes to disk. The other methods read,
 * append or edit records and settings in memory, and return them as Hashtables or as ArchiveRecord
 * wrappers. The Check methods validate field ids, field names, record ids and each record's
 * content, and CheckRecords reports each problem through the optional logger set by Log.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace PriraTor.Archiver
{
    internal class ArchiveIndex : XmlDocument
    {
        // fixed node names
        public const string ID_COLUMN = "prirator_archiver_index",
                            ID_ATTRIBUTE = "index";
        public const string PATH_COLUMN = "prirator_archiver_path",
                            PATH_ELEMENT = "path",
                            PATH_SETTING = "EzeArchiveDiscPath";
        public const string
            SELECTED_COLUMN = "prirator_archiver_selected",
            DATE_SEARCH_COLUMN = "prirator_archiver_date_search_column";

        public const int INVALID_INDEX = -1;
        public const string FIELD_ELEMENT = "field",
                            FIELDNAME_ELEMENT = "name";
        /// <summary>
        /// This is the skeleton that InitIndexFile loads. Every XPath in the class assumes that
        /// store, with its structure/fields, data and settings sections, exists. The ISO-8859-1
        /// declaration sets the encoding that Save writes with.
        /// </summary>
        private const string EMPTY_INDEX_XML = "<?xml version='1.0' encoding='ISO-8859-1'?>"
                                             + "<store>"
                                             + "<structure><fields/></structure>"
                                             + "<data/>"
                                             + "<settings/>"
                                             + "</store>";

        /// <summary>
        /// This is the folder holding store.xml. Record document paths are resolved relative to it.
        /// </summary>
        private string _archive_path;

        private IEventLogger _log;

        public string IndexFilePath
        {
            get { return Path.Combine(_archive_path, "store.xml"); }
        }

        public XmlNodeList RecordNodes
        {
            get
            {
                string xpath = @"/store/data/record";
                return this.SelectNodes(xpath);
            }
        }

        public XmlNode SettingsNode
        {
            get
            {
                string xpath = @"/store/settings";
                return this.SelectSingleNode(xpath);
            }
        }

        /// <summary>
        /// Nothing is loaded here, so the document stays empty until InitIndexFile or the inherited
        /// Load fills it.
        /// </summary>
        public ArchiveIndex(string archive_path)
        {
            _archive_path = archive_path;
        }

        /// <summary>
        /// This replaces any current content and numbers the fields 0..n-1 in list order. For
        /// example, ["Date", "Client Name"] gives field index="0" with name Date and field
        /// index="1" with name Client Name. It returns true whenever it finishes, and exceptions
        /// from Save propagate to the caller.
        /// </summary>
        public bool InitIndexFile(List<string> fieldnames)
        {
            this.LoadXml(EMPTY_INDEX_XML);

            XmlNode fields_node = this.SelectSingleNode("/store/structure/fields");
            for (int i = 0; i < fieldnames.Count; i++)
            {
                XmlElement field = this.CreateElement(FIELD_ELEMENT);
                field.SetAttribute(ID_ATTRIBUTE, i.ToString());
                XmlElement fieldname = this.CreateElement(FIELDNAME_ELEMENT);
                fieldname.InnerText = fieldnames[i];
                field.AppendChild(fieldname);
                fields_node.AppendChild(field);
            }

            this.Save(this.IndexFilePath);

            return true;
        }

        /// <summary>
        /// Names come back in document order. With xml_tag_format set, only spaces are replaced, so
        /// "Client Name" becomes "Client_Name". That is the form used for record child element
        /// names, which CheckRecords compares against.
        /// </summary>
        public List<string> FieldNames(bool xml_tag_format)
        {
            string xpath = @"/store/structure/fields/field/name";
            List<string> list = new List<string>();
            foreach (XmlNode field in this.SelectNodes(xpath))
                list.Add(xml_tag_format ? field.InnerText.Replace(' ', '_') : field.InnerText);
            return list;
        }

        /// <summary>
        /// This is a lazy iterator, so the XPath and the field count are only evaluated once
        /// enumeration begins. The capacity of fieldcount + 1 leaves room for the id entry.
        /// </summary>
        public IEnumerable<Hashtable> Records()
        {
            string xpath = @"/store/data/record";
            XmlNodeList nodes = this.SelectNodes(xpath);
            int fieldcount = this.FieldNames(false).Count;

            foreach (XmlNode record_node in nodes)
            {
                Hashtable hash = new Hashtable(fieldcount + 1);
                hash[ID_COLUMN] = record_node.Attributes[ID_ATTRIBUTE].Value;

                // Keys are the element names, including path. If an element name repeats inside a
                // record, the later text overwrites the earlier one.
                foreach (XmlNode node in record_node.ChildNodes)
                    hash[node.LocalName] = node.InnerText;

                yield return hash;
            }
        }

        public ArchiveRecord RecordWithID(int record_id)
        {
            string xpath = string.Format(@"/store/data/record[@{0}={1}]",
                                         ID_ATTRIBUTE, record_id);
            return new ArchiveRecord(this.SelectSingleNode(xpath));
        }

        public bool ClearRecordNodes()
        {
            XmlNode data_node = this.SelectSingleNode(@"/store/data");
            // RemoveAll also strips attributes of data, but the data element itself stays, so
            // AppendRecord still finds it afterwards.
            data_node.RemoveAll();
            return true;
        }

        public bool AppendRecord(XmlNode record_node)
        {
            XmlNode data_node = this.SelectSingleNode(@"/store/data");
            // AppendChild throws an ArgumentException unless record_node was created by this
            // document or imported into it. No record id check happens here, because
            // CheckUniqueRecordIDs does that separately.
            data_node.AppendChild(record_node);
            return true;
        }

        public bool UpdateRecord(int record_id, string field_name, string new_value)
        {
            // field_name must be in element form, with underscores. Only the first match is
            // changed, and a missing record or field returns false without creating anything.
            string xpath = string.Format(@"/store/data/record[@{0}={1}]/{2}",
                                          ID_ATTRIBUTE, record_id,
                                          field_name);
            XmlNode node = this.SelectSingleNode(xpath);
            if (node != null)
            {
                // InnerText escapes the value, and Records reads it back with InnerText.
                node.InnerText = new_value;
                return true;
            }

            return false;
        }

        /// <summary> Add a setting to the archive index under &lt;settings&gt; - this method will ADD a new setting if it doesnt exist or UPDATE an existing setting with the new value. </summary>
        /// <param name="name"> The name id tag of the item that will be inserted as &lt;setting_name&gt; into the store.xml. </param>
        /// <param name="value"> The value (e.g. string) of the item (e.g. use ToString() before you pass it in using the param). </param>
        /// <returns>True if a setting was added/updated successfully; otherwise, false if there was a problem.</returns>
        public bool AppendSetting(string name, string value)
        {
            bool successful = false;

            try
            {
                XmlNode settings_node = this.SelectSingleNode(@"/store/settings"); // goto /store/settings

                // The name is used as a relative XPath, so a plain element name finds a direct
                // child of settings.
                XmlNode existing_setting_node = settings_node.SelectSingleNode(name); // try and get an existing setting node with same name
                if (existing_setting_node != null)
                    existing_setting_node.InnerText = value; // update existing setting
                else
                {
                    // append the new setting
                    XmlElement setting = this.CreateElement(name);
                    setting.InnerText = value;
                    settings_node.AppendChild(setting);
                }

                successful = true;
            }
            catch (Exception ex)
            {
                CommonFunctions.DebugMessage(_log, string.Format(@"ERROR: AppendSetting - failed adding setting '{0}' with value '{1}' : {2}", name, value, ex.Message), MessageSeverity.ErrorSevere);
            }

            return successful;
        }

        // Archive Checks

        public bool CheckUniqueFieldIDs()
        {
            // The check stops at the first repeated id. A missing or non-numeric index attribute
            // throws from int.Parse instead of returning false.
            string xpath = @"/store/structure/fields/field";
            XmlNodeList nodes = this.SelectNodes(xpath);
            List<int> idlist = new List<int>(nodes.Count);
            foreach (XmlNode node in nodes)
            {
                int id = int.Parse(node.Attributes[ID_ATTRIBUTE].Value);
                if (idlist.Contains(id))
                    return false;
                idlist.Add(id);
            }
            return true;
        }

        public bool CheckUniqueFieldNames()
        {
            // Names are compared by exact text, and the check stops at the first repeat.
            string xpath = @"/store/structure/fields/field/name";
            XmlNodeList nodes = this.SelectNodes(xpath);
            List<string> namelist = new List<string>(nodes.Count);
            foreach (XmlNode node in nodes)
            {
                string name = node.InnerText;
                if (namelist.Contains(name))
                    return false;
                namelist.Add(name);
            }
            return true;
        }

        /// <summary>
        /// This applies the same first-repeat rule to record index attributes. Parse failures throw
        /// here too.
        /// </summary>
        public bool CheckUniqueRecordIDs()
        {
            string xpath = @"/store/data/record";
            XmlNodeList nodes = this.SelectNodes(xpath);
            List<int> unique_ids = new List<int>(nodes.Count);
            foreach (XmlNode node in nodes)
            {
                int id = int.Parse(node.Attributes[ID_ATTRIBUTE].Value);
                if (unique_ids.Contains(id))
                    return false;
                unique_ids.Add(id);
            }
            return true;
        }

        /// <summary>
        /// Unlike the other checks, this one keeps going after a problem: it logs each one and
        /// returns false if any was found. It also touches the disk through CheckDocument for every
        /// path element.
        /// </summary>
        public bool CheckRecords()
        {
            bool valid_index = true;

            // check XPath "/store/data/record"
            string xpath = @"/store/data/record";
            XmlNodeList record_nodes = this.SelectNodes(xpath);

            // get the list of required field names
            List<string> fieldnames = this.FieldNames(true);
            int fieldcount = fieldnames.Count;

            // track document paths to detect duplicates
            List<string> all_document_paths = new List<string>(record_nodes.Count);
            string id;
            foreach (XmlNode record_node in record_nodes)
            {
                id = record_node.Attributes[ID_ATTRIBUTE].Value;

                // check fields and path - each record must have 1 document path and
                // all fields named in the XPath "/store/structure/fields/field/name"
                List<string> all_field_names;
                string xml_field_name, xml_path, xml_error;
                XmlNodeList field_nodes = record_node.ChildNodes;
                all_field_names = new List<string>(field_nodes.Count - 1);
                foreach (XmlNode field_node in field_nodes)
                {
                    xml_field_name = field_node.LocalName;
                    // The path element is validated on its own and never counted as a field.
                    if (field_node.LocalName == PATH_ELEMENT)
                    {
                        xml_path = field_node.InnerText;
                        xml_error = "";
                        // Stored paths use forward slashes. For example, "docs/a.pdf" is checked
                        // as <archive>\docs\a.pdf.
                        if (!CheckDocument(Path.Combine(_archive_path, xml_path.Replace('/', '\\')), ref xml_error))
                        {
                            CommonFunctions.DebugMessage(_log, string.Format("FAULTY DOCUMENT: '{0}' in record ID {1}: {2}", xml_path, id, xml_error), MessageSeverity.WarnSevere);
                            valid_index = false;
                        }

                        // Duplicates are detected on the stored path text exactly as written.
                        if (all_document_paths.Contains(xml_path)) // check duplicate paths
                        {
                            CommonFunctions.DebugMessage(_log, string.Format("DUPLICATE DOCUMENT: '{0}' in record ID {1}", xml_path, id), MessageSeverity.WarnSevere);
                            valid_index = false;
                        }
                        else
                            all_document_paths.Add(xml_path);
                    }
                    else
                    {
                        // Only known names that appear for the first time are added to
                        // all_field_names, so repeats and unknown names never raise the count.
                        if (fieldnames.Contains(xml_field_name))
                        {
                            if (!all_field_names.Contains(xml_field_name))
                                all_field_names.Add(xml_field_name);
                            else
                            {
                                CommonFunctions.DebugMessage(_log, string.Format("DUPLICATE FIELD: '{0}' in record ID {1}", xml_field_name, id), MessageSeverity.WarnSevere);
                                valid_index = false;
                            }
                        }
                        else
                        {
                            CommonFunctions.DebugMessage(_log, string.Format("INVALID FIELD: '{0}' in record ID {1} is not a valid field name for this archive", xml_field_name, id), MessageSeverity.WarnSevere);
                            valid_index = false;
                        }
                    }
                }

                // check all fields exist
                if (all_field_names.Count != fieldcount)
                {
                    CommonFunctions.DebugMessage(_log, string.Format("MISSING FIELD: Record ID {0} is missing a required field", id), MessageSeverity.WarnSevere);
                    valid_index = false;
                }
            }

            return valid_index;
        }

        /// <summary>
        /// The document is valid only if the file exists and is larger than zero bytes.
        /// error_message is reset first, and any exception is caught and turned into a message
        /// instead of propagating.
        /// </summary>
        public bool CheckDocument(string document_path, ref string error_message)
        {
            bool is_valid = false;
            error_message = "";

            try
            {
                if (File.Exists(document_path))
                {
                    FileInfo fi = new FileInfo(document_path);
                    if (fi.Length > 0)
                        is_valid = true;
                    else
                        error_message = "File is zero bytes";
                }
                else
                {
                    error_message = "File does not exist";
                }
            }
            catch (Exception ex)
            {
                error_message = "Unknown error: " + ex.Message;
            }

            return is_valid;
        }

        /// <summary> Set to enable logging </summary>
        public IEventLogger Log
        {
            get { return _log; }
            set { _log = value; }
        }
    }
}
