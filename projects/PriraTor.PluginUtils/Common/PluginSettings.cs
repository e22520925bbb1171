using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using PriraTor.Interfaces;

namespace PriraTor.PluginUtils.Common
{
    /// <summary>
    /// A plugin's view of the host's settings: placeholders and request state come from the host (through
    /// IPluginHostSettings when its ISystemSettings offers it), and the forms' places and sizes are kept in one
    /// file per store under the application data folder, so they come back after a restart.
    /// </summary>
    public class PluginSettings
    {
        private readonly ISystemSettings _systemSettings;
        private readonly PluginLogger _logger;
        private string _validationErrorMessage;

        public PluginSettings(ISystemSettings system_settings, PluginLogger logger)
        {
            _systemSettings = system_settings;
            _logger = logger;
        }

        private IPluginHostSettings Host => _systemSettings as IPluginHostSettings;

        #region Placeholders

        /// <summary>
        /// The text with the host's placeholders replaced, secure ones excepted. The host's service replaces
        /// every kind it knows, so the flags select nothing further; without the service the text comes back as
        /// it is.
        /// </summary>
        public string ReplacePlaceholders(string text, bool addressPlaceholders = false, bool replaceDateFmts = false, bool replaceFileStatus = false)
        {
            return Replace(text, false);
        }

        public string ReplacePlaceholders(string text, bool replacedGlobal)
        {
            return Replace(text, false);
        }

        /// <summary>
        /// As ReplacePlaceholders, secure placeholders (passwords) included.
        /// </summary>
        public string ReplaceSecurePlaceholders(string text)
        {
            return Replace(text, true);
        }

        public string ReplaceFieldPlaceholders(string text)
        {
            return Replace(text, false);
        }

        private string Replace(string text, bool include_secure)
        {
            if (string.IsNullOrEmpty(text) || Host == null)
            {
                return text ?? "";
            }
            return Host.ReplacePlaceholders(text, include_secure);
        }

        #endregion

        #region Request state

        public bool IsServiceMode()
        {
            return Host != null && Host.IsServiceMode;
        }

        public bool IsValidationMode => Host != null && Host.IsValidationMode;

        public string ValidationErrorMessage
        {
            get => Host != null ? Host.ValidationErrorMessage : _validationErrorMessage;
            set
            {
                if (Host != null) Host.ValidationErrorMessage = value;
                else _validationErrorMessage = value;
            }
        }

        internal bool MergeDocuments(string source_file, string target_file)
        {
            if (Host == null)
            {
                _logger?.LogErrorSevere("The host offers no document combiner to append '{0}' to '{1}'", source_file, target_file);
                return false;
            }
            return Host.MergeDocuments(source_file, target_file);
        }

        #endregion

        #region Form settings

        /// <summary>
        /// Puts the form where it was, at the size it had, when it last closed in this store.
        /// </summary>
        public void LoadFormSettings(SettingStores store, Form form)
        {
            var entry = LoadStore(store).Root.Elements("Form").FirstOrDefault(e => (string)e.Attribute("Name") == FormKey(form));
            if (entry == null)
            {
                _logger?.LogInfoDetail("No saved settings for form {0} in {1}", FormKey(form), store);
                return;
            }

            form.StartPosition = FormStartPosition.Manual;
            form.Bounds = new System.Drawing.Rectangle((int)entry.Attribute("Left"), (int)entry.Attribute("Top"),
                (int)entry.Attribute("Width"), (int)entry.Attribute("Height"));
            if ((string)entry.Attribute("State") == FormWindowState.Maximized.ToString())
            {
                form.WindowState = FormWindowState.Maximized;
            }
        }

        /// <summary>
        /// Writes the form's place, size and maximised state to the store's file.
        /// </summary>
        public void SaveFormSettings(SettingStores store, Form form)
        {
            var document = LoadStore(store);
            document.Root.Elements("Form").Where(e => (string)e.Attribute("Name") == FormKey(form)).Remove();

            // A maximised or minimised form keeps the bounds it had before.
            var bounds = form.WindowState == FormWindowState.Normal ? form.Bounds : form.RestoreBounds;
            document.Root.Add(new XElement("Form",
                new XAttribute("Name", FormKey(form)),
                new XAttribute("Left", bounds.Left), new XAttribute("Top", bounds.Top),
                new XAttribute("Width", bounds.Width), new XAttribute("Height", bounds.Height),
                new XAttribute("State", form.WindowState == FormWindowState.Maximized ? FormWindowState.Maximized : FormWindowState.Normal)));

            var path = StorePath(store);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            // Written beside the store and moved into place, so that a form loading the store never reads it half written.
            document.Save(path + ".tmp");
            File.Delete(path);
            File.Move(path + ".tmp", path);
        }

        private static string FormKey(Form form)
        {
            return form.GetType().FullName;
        }

        private static string StorePath(SettingStores store)
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "PriraTor", "PluginSettings", store + ".xml");
        }

        private static XDocument LoadStore(SettingStores store)
        {
            var path = StorePath(store);
            return File.Exists(path) ? XDocument.Load(path) : new XDocument(new XElement("PluginSettings"));
        }

        #endregion
    }
}
