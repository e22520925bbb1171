using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using ArchiverPlugin.Archiver.Models;
using PriraTor.Archiver;
using PriraTor.ExtensionMethods;
using PriraTor.PluginUtils.Common;

namespace ArchiverPlugin.Archiver
{
    /// <summary>
    /// One archive folder: store.xml (the ArchiveIndex: fields, records, settings) at its root and the documents, each
    /// with its index file beside it under the same base name, in numbered folders under "documents".
    /// </summary>
    public class PriraTorArchive : IEventLogger
    {
        const string DOCUMENTS_FOLDER = "documents";

        readonly PluginLogger _logger;
        readonly ArchiveIndex _index;

        public PriraTorArchive(string archive_path, PluginLogger plugin_logger)
        {
            ArchivePath = archive_path;
            LastUploadIndex = ArchiveIndex.INVALID_INDEX;
            _logger = plugin_logger;
            _index = new ArchiveIndex(archive_path) { Log = this };
            try
            {
                if (IsExistingArchive(archive_path, plugin_logger))
                {
                    _index.Load(_index.IndexFilePath);
                    _logger.LogInfoNormal("Opened archive {0} ({1} records)", archive_path, _index.RecordNodes.Count);
                    Initialised = true;
                }
                // A new archive is made only where it can hold nothing else.
                else if (!Directory.Exists(archive_path) || new DirectoryInfo(archive_path).IsEmpty())
                {
                    Directory.CreateDirectory(archive_path);
                    Initialised = _index.InitIndexFile(new List<string>());
                    _logger.LogInfoNormal("Created archive {0}", archive_path);
                }
                else
                {
                    _logger.LogUserErrorMessage("The folder '{0}' holds files but no archive. Please choose an empty folder or an existing archive.", archive_path);
                }
            }
            catch (Exception e)
            {
                _logger.LogException(e);
                _logger.LogUserErrorMessage("The archive '{0}' could not be opened: {1}", archive_path, e.Message);
            }
        }

        public bool Initialised { get; private set; }

        public string ArchivePath { get; }

        /// <summary>
        /// The record index of the document this object added last, or -1.
        /// </summary>
        public int LastUploadIndex { get; private set; }

        public List<string> Fieldnames => _index.FieldNames(false);

        /// <summary>
        /// Stores the settings in the index. The filename and index choices keep the values stored first, and the
        /// custom search page is copied in only while the archive holds no document; the settings passed in are
        /// changed to the values that apply.
        /// </summary>
        public void EnsureSettings(ArchiveSettings settings)
        {
            settings.UseOriginalFilenames = KeptSetting(nameof(ArchiveSettings.UseOriginalFilenames), settings.UseOriginalFilenames);
            settings.StoreIndexes = KeptSetting(nameof(ArchiveSettings.StoreIndexes), settings.StoreIndexes ?? true);

            if (!string.IsNullOrEmpty(settings.CustomSearchPath) && _index.SettingsNode[nameof(ArchiveSettings.CustomSearchPath)] == null)
            {
                if (_index.RecordNodes.Count > 0)
                {
                    _logger.LogWarnNormal("The custom search path is only used when an archive is created; {0} is ignored", settings.CustomSearchPath);
                }
                else if (!Directory.Exists(settings.CustomSearchPath))
                {
                    _logger.LogUserErrorMessage("The custom HTML path '{0}' does not exist.", settings.CustomSearchPath);
                }
                else
                {
                    _logger.LogInfoNormal("Copying the search page files from {0}", settings.CustomSearchPath);
                    new DirectoryInfo(settings.CustomSearchPath).CopyRecursively(new DirectoryInfo(ArchivePath),
                        (name, is_directory) => is_directory ? name != DOCUMENTS_FOLDER : name != "store.xml");
                    _index.AppendSetting(nameof(ArchiveSettings.CustomSearchPath), settings.CustomSearchPath);
                }
            }

            _index.AppendSetting(nameof(ArchiveSettings.MaxArchiveSize), settings.MaxArchiveSize.ToString());
            _index.AppendSetting(nameof(ArchiveSettings.MaxFileCount), settings.MaxFileCount.ToString());
            _index.Save(_index.IndexFilePath);
        }

        /// <summary>
        /// Copies the document (and its index file when StoreIndexes) into the archive and adds its record. The first
        /// document's field names become the archive's fields; fields the archive lacks are not stored.
        /// </summary>
        public bool AddDocument(string document_path, string index_file_path, Dictionary<string, string> fields, ArchiveSettings settings)
        {
            try
            {
                var store_index = (bool)settings.StoreIndexes;
                var upload_size = new FileInfo(document_path).Length + (store_index ? new FileInfo(index_file_path).Length : 0);
                var archive_size = new DirectoryInfo(ArchivePath).EnumerateFiles("*", SearchOption.AllDirectories).Sum(f => f.Length);
                if (settings.MaxArchiveSize > 0 && archive_size + upload_size > (long)settings.MaxArchiveSize * ApplicationConstants.MEGA_BYTE)
                {
                    _logger.LogUserErrorMessage("Adding '{0}' would take the archive over its maximum size of {1} MB.", document_path, settings.MaxArchiveSize);
                    return false;
                }

                if (_index.FieldNames(false).Count == 0 && _index.RecordNodes.Count == 0)
                {
                    DefineFields(fields.Keys.ToList());
                }

                var record_index = _index.RecordNodes.Cast<XmlNode>().Select(n => new ArchiveRecord(n).Index).DefaultIfEmpty(0).Max() + 1;
                var folder = DocumentFolder(settings.MaxFileCount);
                var folder_path = Path.Combine(ArchivePath, folder);
                Directory.CreateDirectory(folder_path);

                // A record's files are all those with its base name, so a base name already used in the folder gives way to the archive id.
                var base_name = Path.GetFileNameWithoutExtension(document_path);
                if (!settings.UseOriginalFilenames || Directory.EnumerateFiles(folder_path, base_name + ".*").Any())
                {
                    base_name = record_index.ToString();
                }
                var stored_name = base_name + Path.GetExtension(document_path);
                File.Copy(document_path, Path.Combine(folder_path, stored_name));
                if (store_index)
                {
                    File.Copy(index_file_path, Path.Combine(folder_path, base_name + Path.GetExtension(index_file_path)));
                }

                var record = _index.CreateElement("record");
                record.SetAttribute(ArchiveIndex.ID_ATTRIBUTE, record_index.ToString());
                foreach (var field_name in _index.FieldNames(false))
                {
                    string value;
                    record.AppendChild(_index.CreateElement(field_name.Replace(' ', '_'))).InnerText = fields.TryGetValue(field_name, out value) ? value : "";
                }
                record.AppendChild(_index.CreateElement(ArchiveIndex.PATH_ELEMENT)).InnerText = folder + "/" + stored_name;
                _index.AppendRecord(record);
                _index.Save(_index.IndexFilePath);

                foreach (var field_name in fields.Keys.Except(_index.FieldNames(false)))
                {
                    _logger.LogWarnNormal("'{0}' is not a field of this archive and was not stored", field_name);
                }
                _logger.LogInfoNormal("Added {0} to {1} as record {2}", document_path, ArchivePath, record_index);
                LastUploadIndex = record_index;
                return true;
            }
            catch (Exception e)
            {
                _logger.LogException(e);
                _logger.LogUserErrorMessage("Adding '{0}' to the archive failed: {1}", document_path, e.Message);
                return false;
            }
        }

        public void Close()
        {
            if (Initialised)
            {
                _index.Save(_index.IndexFilePath);
                Initialised = false;
            }
            _logger.LogInfoNormal("Closed archive {0}", ArchivePath);
        }

        /// <summary>
        /// True when the folder holds a store.xml with fields, data and settings, and unique field and record ids.
        /// </summary>
        public static bool IsExistingArchive(string archive_path, PluginLogger plugin_logger)
        {
            var index = new ArchiveIndex(archive_path);
            try
            {
                if (!File.Exists(index.IndexFilePath))
                {
                    return false;
                }
                index.Load(index.IndexFilePath);
                if (index.SelectSingleNode("/store[structure/fields and data and settings]") != null
                    && index.CheckUniqueFieldIDs() && index.CheckUniqueFieldNames() && index.CheckUniqueRecordIDs())
                {
                    return true;
                }
                plugin_logger.LogWarnSevere("{0} is not a valid archive index", index.IndexFilePath);
            }
            catch (Exception e)
            {
                plugin_logger.LogWarnSevere("{0} could not be read as an archive index", index.IndexFilePath);
                plugin_logger.LogException(e);
            }
            return false;
        }

        /// <summary>
        /// The stored value of a setting that cannot change, or the given one, which is stored when none is.
        /// </summary>
        bool KeptSetting(string name, bool value)
        {
            var stored = _index.SettingsNode[name];
            if (stored == null)
            {
                _index.AppendSetting(name, XmlConvert.ToString(value));
                return value;
            }
            var kept = XmlConvert.ToBoolean(stored.InnerText);
            if (kept != value)
            {
                _logger.LogWarnNormal("{0} cannot be changed after the archive is created; it stays {1}", name, kept);
            }
            return kept;
        }

        /// <summary>
        /// InitIndexFile starts the index afresh, so the settings already stored are put back.
        /// </summary>
        void DefineFields(List<string> field_names)
        {
            var settings = _index.SettingsNode.ChildNodes.Cast<XmlNode>().ToList();
            _index.InitIndexFile(field_names);
            foreach (var setting in settings)
            {
                _index.AppendSetting(setting.Name, setting.InnerText);
            }
        }

        /// <summary>
        /// The folder of the last record, or the next numbered one when that holds max_file_count documents (0: no limit).
        /// </summary>
        string DocumentFolder(uint max_file_count)
        {
            var folders = _index.RecordNodes.Cast<XmlNode>().Select(n => new ArchiveRecord(n).DocumentPath)
                .Select(p => p.Substring(0, Math.Max(p.LastIndexOf('/'), 0))).ToList();
            var folder = folders.LastOrDefault() ?? DOCUMENTS_FOLDER + "/0001";
            if (max_file_count > 0 && folders.Count(f => f == folder) >= max_file_count)
            {
                folder = string.Format("{0}/{1:D4}", DOCUMENTS_FOLDER, folders.Distinct().Count() + 1);
            }
            return folder;
        }

        bool IEventLogger.LogEvent(LogEventDetails event_details)
        {
            switch (event_details.SeverityLevel)
            {
                case MessageSeverity.ErrorSevere: _logger.LogErrorSevere(event_details.Text); break;
                case MessageSeverity.WarnSevere: _logger.LogWarnSevere(event_details.Text); break;
                case MessageSeverity.WarnNormal: _logger.LogWarnNormal(event_details.Text); break;
                case MessageSeverity.InfoNormal: _logger.LogInfoNormal(event_details.Text); break;
                case MessageSeverity.TodoItem: _logger.LogTodoItem(event_details.Text); break;
                default: _logger.LogInfoDetail(event_details.Text); break;
            }
            return true;
        }
    }
}
