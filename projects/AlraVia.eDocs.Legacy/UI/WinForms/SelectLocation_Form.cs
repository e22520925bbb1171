/*
 * Builds a fixed dialog with a library drop-down, a read-only location with a browse button and a
 * read-only profile form with a browse button, then runs it modally. ShowSelectLocationForm seeds
 * the controls from its ref arguments, wires the drop-down and buttons to the client, restores the
 * saved position, and copies the choices back only on OK. The location id is kept in a field, not
 * a control, so the location handlers update it together with the name shown.
 */
using System;
using System.Windows.Forms;
using Microsoft.Extensions.Logging;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.UI;

namespace PriraTor.Connectors.AlraVia.eDocs.Legacy.UI.WinForms
{
    /// <summary>
    /// Lets the user choose where an output document goes: the library, a folder or document of it (through the DM
    /// client's own lookup) and the profile form (through its profile form lookup).
    /// </summary>
    internal class SelectLocation_Form : Form
    {
        private readonly ILogger _logger;
        private readonly IEdocsClient _client;
        private readonly ComboBox _library = new ComboBox { Width = 250, DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly TextBox _location = new TextBox { Width = 250, ReadOnly = true };
        private readonly TextBox _profileForm = new TextBox { Width = 250, ReadOnly = true };
        private readonly Button _browseLocation = new Button { Text = "...", Width = 30 };
        private readonly Button _browseProfileForm = new Button { Text = "...", Width = 30 };
        /// <summary>
        /// Id of the location whose name _location shows; the text box holds only the name, and
        /// this id is what goes back as location_id.
        /// </summary>
        private string _locationId;

        public SelectLocation_Form(ILogger logger, IEdocsClient client)
        {
            _logger = logger;
            _client = client;
            Text = "Select eDOCS DM Location";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;

            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            // Three columns, so each row is label, field, browse button; the library row and the
            // button row span the columns they have no button for.
            var layout = new TableLayoutPanel { ColumnCount = 3, AutoSize = true, Padding = new Padding(10) };
            layout.Controls.Add(new Label { Text = "Library", AutoSize = true, Anchor = AnchorStyles.Left });
            layout.Controls.Add(_library);
            layout.SetColumnSpan(_library, 2);
            layout.Controls.Add(new Label { Text = "Location", AutoSize = true, Anchor = AnchorStyles.Left });
            layout.Controls.Add(_location);
            layout.Controls.Add(_browseLocation);
            layout.Controls.Add(new Label { Text = "Profile form", AutoSize = true, Anchor = AnchorStyles.Left });
            layout.Controls.Add(_profileForm);
            layout.Controls.Add(_browseProfileForm);
            var buttons = new FlowLayoutPanel { FlowDirection = FlowDirection.RightToLeft, AutoSize = true, Dock = DockStyle.Fill };
            buttons.Controls.AddRange(new Control[] { cancel, ok });
            layout.Controls.Add(buttons);
            layout.SetColumnSpan(buttons, 3);
            Controls.Add(layout);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>
        /// Shows the form over the owner, where the position setting last left it. On OK the location, library and
        /// profile form hold the choices; otherwise they are left as they were. The position is stored either way.
        /// </summary>
        public DialogResult ShowSelectLocationForm(IContext context, ISetting position_setting, IntPtr owner_handle, ref string location_name, ref string location_id,
            ref string library_name, ref string profile_form)
        {
            foreach (var library in _client.GetLibraryNames() ?? new string[0])
                _library.Items.Add(library);
            // A library name that is null or not in the client's list falls back to the client's
            // current library; for example, a stored name the server no longer lists selects
            // CurrentLibrary instead.
            _library.SelectedItem = _library.Items.Contains(library_name ?? "") ? library_name : _client.CurrentLibrary;
            _location.Text = location_name;
            _locationId = location_id;
            _profileForm.Text = profile_form;
            // The handlers are attached after the initial selection, so setting SelectedItem above
            // does not run SelectLibrary and clear the location just loaded.
            _library.SelectedIndexChanged += (_, _) => SelectLibrary(context);
            _browseLocation.Click += (_, _) => BrowseLocation();
            _browseProfileForm.Click += (_, _) => BrowseProfileForm(context);

            var position = new WindowPosition();
            if (!string.IsNullOrEmpty(position_setting?.Value))
            {
                position.ReadFromString(position_setting.Value);
                // Manual start is needed for Location to be honoured; only Left and Top are
                // applied, and the size still comes from AutoSize.
                StartPosition = FormStartPosition.Manual;
                Location = new System.Drawing.Point(position.Left, position.Top);
            }

            // A zero owner handle shows the dialog with no owner; otherwise the native window is
            // wrapped so the dialog is shown over it.
            var result = owner_handle == IntPtr.Zero ? ShowDialog() : ShowDialog(new SimpleNativeWindow(owner_handle));
            // Written before the result check, so a cancelled dialog still keeps where it was
            // moved.
            if (position_setting != null)
                position_setting.Value = new WindowPosition { Left = Left, Top = Top, Width = Width, Height = Height }.WriteToString();
            if (result != DialogResult.OK)
                return result;

            location_name = _location.Text;
            location_id = _locationId;
            // Null when no library is selected.
            library_name = _library.SelectedItem as string;
            profile_form = _profileForm.Text;
            return result;
        }

        /// <summary>A location belongs to its library: choosing another library clears it.</summary>
        private void SelectLibrary(IContext context)
        {
            // If the client refuses the library, the error goes to the user and the old location
            // stays.
            if (!_client.SetCurrentLibrary(_library.SelectedItem as string, out var error_message))
            {
                context.LogUserErrorMessage(error_message);
                return;
            }
            _location.Text = _locationId = string.Empty;
        }

        private void BrowseLocation()
        {
            var location_id = _locationId;
            // The current id goes in by ref so the lookup can start from it; the name and id
            // change only on Success.
            if (_client.ShowFolderLookup(true, out var location_name, ref location_id) != EdocsResult.Success)
                return;
            _logger.LogInformation("Location selected: {LocationName} ({LocationId})", location_name, location_id);
            _location.Text = location_name;
            _locationId = location_id;
        }

        private void BrowseProfileForm(IContext context)
        {
            var profile_form = _profileForm.Text;
            // The dialog's own handle parents the profile form lookup; any result but Success
            // leaves the text as it was.
            if (_client.ShowProfileFormLookup(context, Handle, ref profile_form) == EdocsResult.Success)
                _profileForm.Text = profile_form;
        }
    }
}
