/*
 * The file's fields, note templates and profiles are held in three BindingLists bound to the grids
 * and the list box, so edits in the controls change these same objects. The constructor and Browse
 * load an existing file into the lists, replacing their contents; a path with no file leaves them
 * as they are. OK runs Save, which writes the lists to the path in the text box and closes the
 * form only if that succeeds. A profile's views are edited in SelectViews_Form and written back
 * only when it returns OK.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.UI;
using PriraTor.Connectors.VelviNix.Ecm.Library;
using PriraTor.Connectors.VelviNix.Ecm.Settings;

namespace PriraTor.Connectors.VelviNix.Ecm.UI.Forms
{
    /// <summary>
    /// Edits an ECM settings (document schema) file: its document fields, note templates and search profiles (the
    /// views of a profile are picked from the server's). OK saves the file and gives its path.
    /// </summary>
    public class EcmSettings_Form : Form
    {
        private readonly IContext _context;
        private readonly IEcmClient _client;
        /// <summary>
        /// Its FormPosition can be null, and ShowForm then falls back to a plain dialog.
        /// </summary>
        private readonly EcmSettingsFormSettings _settings;
        private readonly TextBox _path = new TextBox { Width = 400 };
        private readonly BindingList<FieldProperties> _fields = new BindingList<FieldProperties>();
        private readonly BindingList<NoteTemplate> _notes = new BindingList<NoteTemplate>();
        private readonly BindingList<SearchFormProfile> _profiles = new BindingList<SearchFormProfile>();

        public EcmSettings_Form(IContext context, IEcmClient client, EcmSettingsFormSettings settings, string current_path)
        {
            _context = context;
            _client = client;
            _settings = settings;
            Text = "ECM Settings";
            StartPosition = FormStartPosition.CenterParent;
            Width = 700;
            Height = 500;

            var browse = new Button { Text = "Browse...", AutoSize = true };
            var top = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            top.Controls.AddRange(new Control[] { new Label { Text = "Settings file", AutoSize = true }, _path, browse });

            // Bound to _profiles, so profiles added or removed there show up here without further
            // code.
            var profiles = new ListBox { Dock = DockStyle.Fill, DisplayMember = nameof(SearchFormProfile.Name), DataSource = _profiles };
            var profile_name = new TextBox { Width = 200 };
            var add_profile = new Button { Text = "Add", AutoSize = true };
            var remove_profile = new Button { Text = "Remove", AutoSize = true };
            var profile_views = new Button { Text = "Views...", AutoSize = true };
            var profile_buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true };
            profile_buttons.Controls.AddRange(new Control[] { profile_name, add_profile, remove_profile, profile_views });

            var tabs = new TabControl { Dock = DockStyle.Fill };
            tabs.TabPages.Add(Page("Fields", new DataGridView { Dock = DockStyle.Fill, DataSource = _fields }));
            tabs.TabPages.Add(Page("Note Templates", new DataGridView { Dock = DockStyle.Fill, DataSource = _notes }));
            tabs.TabPages.Add(Page("Search Profiles", profiles, profile_buttons));

            // There is no DialogResult here, so the form stays open until Save sets one after a
            // successful write.
            var ok = new Button { Text = "OK" };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            var buttons = new FlowLayoutPanel { FlowDirection = FlowDirection.RightToLeft, Dock = DockStyle.Bottom, AutoSize = true };
            buttons.Controls.AddRange(new Control[] { cancel, ok });
            Controls.AddRange(new Control[] { tabs, buttons, top });
            CancelButton = cancel;

            browse.Click += (_, __) => Browse();
            // An empty name is ignored; duplicate names are accepted.
            add_profile.Click += (_, __) => { if (profile_name.Text.Length > 0) _profiles.Add(new SearchFormProfile(profile_name.Text)); };
            remove_profile.Click += (_, __) => { if (profiles.SelectedItem != null) _profiles.Remove((SearchFormProfile)profiles.SelectedItem); };
            // With no selection, null is passed and EditViews does nothing.
            profile_views.Click += (_, __) => EditViews((SearchFormProfile)profiles.SelectedItem);
            ok.Click += (_, __) => Save();

            _path.Text = current_path;
            // When no file exists yet, the path is kept and the lists start empty, so OK creates
            // the file there.
            if (File.Exists(current_path))
            {
                LoadSettings(current_path);
            }
        }

        public string SettingsFilePath { get; private set; }

        public DialogResult ShowForm()
        {
            var window_manager = _context.GetService<IWindowManager>();
            return window_manager != null && _settings.FormPosition != null
                ? window_manager.ShowDialog(this, _settings.FormPosition, _context.OwnerWindowHandle)
                : ShowDialog(_context.OwnerWindow);
        }

        private static TabPage Page(string text, params Control[] controls)
        {
            var page = new TabPage(text);
            page.Controls.AddRange(controls);
            return page;
        }

        private void Browse()
        {
            // A save dialog with the overwrite prompt off lets the user either pick an existing
            // file to load or name a new one without a warning.
            using (var dialog = new SaveFileDialog { Filter = "ECM settings (*.xml)|*.xml|All files (*.*)|*.*", FileName = _path.Text, OverwritePrompt = false })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    _path.Text = dialog.FileName;
                    // For a new file name the current lists are kept, so the present settings can
                    // be saved under that name.
                    if (File.Exists(dialog.FileName))
                    {
                        LoadSettings(dialog.FileName);
                    }
                }
            }
        }

        private void LoadSettings(string path)
        {
            // Load throws before any Fill runs, so a file that can't be read leaves all three
            // lists unchanged.
            try
            {
                var settings = new EcmSettings();
                settings.Load(path);
                Fill(_fields, settings.Fields);
                Fill(_notes, settings.NoteTemplates);
                Fill(_profiles, settings.SearchFormProfiles);
            }
            catch (Exception ex)
            {
                _context.LogUserErrorMessage($"The ECM settings file '{path}' could not be read: {ex.Message}");
            }
        }

        private static void Fill<T>(BindingList<T> list, System.Collections.Generic.IEnumerable<T> items)
        {
            list.Clear();
            // A list missing from the file is treated as empty.
            foreach (var item in items ?? Enumerable.Empty<T>())
            {
                list.Add(item);
            }
        }

        private void EditViews(SearchFormProfile profile)
        {
            if (profile == null)
            {
                return;
            }
            using (var form = new SelectViews_Form(_context, _client))
            {
                // A property can't be passed by ref, so the views go through a local and are
                // written back only on OK.
                var views = profile.Views;
                if (form.ShowDialog(this, ref views) == DialogResult.OK)
                {
                    profile.Views = views;
                }
            }
        }

        private void Save()
        {
            if (string.IsNullOrWhiteSpace(_path.Text))
            {
                _context.LogUserErrorMessage("Choose the file to save the ECM settings in");
                return;
            }

            try
            {
                new EcmSettings
                {
                    // Stamps the file with the version of the assembly that saved it.
                    PluginVersion = GetType().Assembly.GetName().Version.ToString(),
                    Fields = _fields.ToList(),
                    NoteTemplates = _notes.ToList(),
                    SearchFormProfiles = _profiles.ToList(),
                }.Save(_path.Text);
                // The path is recorded only after a successful save, for the caller to read after
                // OK.
                SettingsFilePath = _path.Text;
                // Setting DialogResult closes the modal form.
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                _context.LogUserErrorMessage($"The ECM settings could not be saved: {ex.Message}");
            }
        }
    }
}
