/*
 * Supplies a field whose choices are the items of a vault value list picked by object type.
 * SettingDefinitions registers the field's settings and hooks the browse event, and
 * OnSettingBrowsing then lets the author pick an object type, stored as the string "ID - plural
 * name". At run time, GetKfiFieldType chooses between a drop-down list and a text field from the
 * DisplayAsList check box. GetFieldValues fills the list with item names as display values and IDs
 * as hidden values, while ShowBrowseDialog opens a search form and returns the one chosen item.
 * Both parse the stored object-type string back into ID and name, and both reject any browse mode
 * other than Vault Objects.
 */
using PriraTor.Connectors.MFiles.Lib;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Core;
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;

namespace PriraTor.Connectors.MFiles.Client.Actions
{
    [ActionDescriptorAttribute("", "")]
    internal class KfiBrowseProvider : IKfiBrowse
    {
        /// <summary>
        /// Every operation that talks to the vault opens its own ClientWrapper through this
        /// connector; no client is kept between calls.
        /// </summary>
        private readonly Connector _connector;
        private const string BROWSE_MODE = "BrowseMode";

        /// <summary>
        /// These are the only values the browse-mode list offers, so it holds a single entry.
        /// Reading the constant declared further down is valid because it is a compile-time
        /// constant.
        /// </summary>
        private readonly string[] BROWSE_MODES = new[] {
            VAULT_OBJECTS_BROWSE_MODE
        };

        private const string OBJECT_TYPE = "ObjectType";
        private const string DISPLAY_AS_LIST = "DisplayAsList";
        private const string SEARCH_FORM_POSITION = "SearchFormPosition";

        private const string VAULT_OBJECTS_BROWSE_MODE = "Vault Objects";


        public KfiBrowseProvider(Connector connector)
        {
            _connector = connector;
        }

        /// <summary>
        /// Registers the author-facing settings and returns true.
        /// </summary>
        public bool SettingDefinitions(IContext context, ISettings kfi_field_settings)
        {
            kfi_field_settings.AddListSetting(
                    BROWSE_MODE,
                    "Browse for",
                    "Choose the object to browse",
                    ConnectorEditModes.Authored,
                    VAULT_OBJECTS_BROWSE_MODE,
                    BROWSE_MODES);


            // The setting is read-only, so its value changes only through the browse button
            // handled by OnSettingBrowsing. Its default must keep the "ID - name" form that
            // TrySplitObjectDescriptor parses.
            kfi_field_settings.AddBrowseSetting(
                        OBJECT_TYPE,
                        "Selected Object",
                        "Select the vault object from the list",
                        ConnectorBrowseButtons.Small,
                        ConnectorEditModes.ReadOnly,
                        "0 - Documents");

            kfi_field_settings.AddCheckBoxSetting(
                    DISPLAY_AS_LIST,
                    "Display As List",
                     "Display search results in a drop down list, otherwise display in search form (default)");

            // hidden field
            kfi_field_settings.AddTextSetting(
                    SEARCH_FORM_POSITION,
                    "Search Form Position",
                    "");

            // The setting object itself is later passed to Search_Form.ShowDialog in
            // ShowBrowseDialog. Hiding it keeps it out of the visible settings.
            kfi_field_settings[SEARCH_FORM_POSITION].Visible = false;

            kfi_field_settings.SettingBrowsing += OnSettingBrowsing;

            return true;
        }

        /// <summary>
        /// Only the object-type setting is handled. Browsing any other setting falls through, with
        /// neither Cancel nor NewValue set.
        /// </summary>
        private void OnSettingBrowsing(object sender, SettingBrowsingEventArgs e)
        {
            try
            {
                switch (e.CurrentSetting.Id)
                {
                    case OBJECT_TYPE:

                        // Any browse mode but Vault Objects cancels the browse, so the stored
                        // object type stays as it was.
                        if (e.ActionSettings[BROWSE_MODE].Value != VAULT_OBJECTS_BROWSE_MODE)
                        {
                            e.Cancel = true;                            
                            return;
                        }

                        ClientWrapper client;

                        if (!_connector.CreateClient(e.Context, e.ConnectionSettings, out client))
                        {
                            e.Cancel = true;
                            return;
                        }
                      
                        string current_value = e.CurrentSetting.Value;
                  
                        // Each object type becomes "ID - NamePlural". For example, ID 0 with
                        // plural name "Documents" gives "0 - Documents", the same shape as the
                        // default value.
                        var vault_objects = client.GetObjectTypes().Select(list_item =>
                        {
                            return string.Format("{0} - {1}", list_item.ID, list_item.NamePlural);
                        }
                        );

                        // current_value goes in as the preselected entry and comes back as the
                        // user's choice. NewValue is set only on Ok, so closing the form any other
                        // way leaves the setting unchanged.
                        if (e.Context.FormTools.ShowChooseFromListForm(VAULT_OBJECTS_BROWSE_MODE, "Select an Object", vault_objects, current_value, out current_value, null, e.Context.OwnerWindow) == ActionResult.Ok)
                        {
                            e.NewValue = current_value;
                        }
                      
                        break;
                }
            }
            catch (Exception ex)
            {

                // The full exception goes to the log, and only its message is shown to the user.
                // The browse is then cancelled so the setting keeps its old value.
                e.Context.LogException(LogLevel.Error, ex);
                e.Context.LogUserErrorMessage("Browse setting failed. Error=" + ex.Message);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// A checked DisplayAsList gives a single-select list, and an unchecked one gives a text
        /// field. This method always returns Ok.
        /// </summary>
        public ActionResult GetKfiFieldType(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out KfiFieldTypes field_type)
        {
            if (kfi_field_settings[DISPLAY_AS_LIST].Checked)
            {
                field_type = KfiFieldTypes.SingleSelectList;
            }
            else
            {
                field_type = KfiFieldTypes.Text;
            }

            return ActionResult.Ok;
        }

        /// <summary>
        /// Hidden data is reported only in Vault Objects mode, the mode in which GetFieldValues and
        /// ShowBrowseDialog put item IDs into hidden_values.
        /// </summary>
        public ActionResult FieldReturnsHiddenData(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out bool returns_hidden_data)
        {
            if (kfi_field_settings[BROWSE_MODE].Value == VAULT_OBJECTS_BROWSE_MODE)
            {
                returns_hidden_data = true;
            }
            else
            {
                returns_hidden_data = false;
            }

            return ActionResult.Ok;
        }

        /// <summary>
        /// The two lists are filled in parallel: the name at index i in display_values belongs to
        /// the ID at index i in hidden_values. They are cleared only on the success path, so on any
        /// error they are returned as passed in.
        /// </summary>
        public ActionResult GetFieldValues(IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values)
        {
            try
            {
                ClientWrapper client;

                if (!_connector.CreateClient(context, connection_settings, out client))
                {
                    return ActionResult.Error;
                }

                var browse_mode = kfi_field_settings[BROWSE_MODE].Value;

                if (browse_mode == VAULT_OBJECTS_BROWSE_MODE)
                {
                    int object_id;
                    // Only the numeric part of the descriptor matters here, so "0 - Documents"
                    // yields 0.
                    if (!TryGetObjectIdFromDescriptor(kfi_field_settings[OBJECT_TYPE].Value, out object_id))
                    {
                        context.LogDebugMessage(LogLevel.Info, "A valid object type is required");
                        context.LogUserErrorMessage("A valid object type is required");
                        return ActionResult.Error;
                    }

                    context.LogDebugMessage(LogLevel.Debug, $"Getting object value list: Id={object_id}");

                    IEnumerable<ValueListItem> items = client.GetValueListItems(object_id, 1000);

                    display_values.Clear();
                    hidden_values.Clear();
                    foreach (var item in items)
                    {
                        display_values.Add(item.Name);
                        hidden_values.Add(item.ID.ToString());
                    }

                    return ActionResult.Ok;
                }
                else
                {
                    context.LogDebugMessage(LogLevel.Info, "Browse mode '" + kfi_field_settings[BROWSE_MODE].Value + "' is not supported");
                    context.LogUserErrorMessage("Browse mode '" + kfi_field_settings[BROWSE_MODE].Value + "' is not supported.");
                    return ActionResult.Error;
                }
            }
            catch (Exception ex)
            {
                context.LogException(LogLevel.Error, ex);
                context.LogUserErrorMessage("Get field values failed. Error=" + ex.Message);
                return ActionResult.Error;
            }
        }

        /// <summary>
        /// Shows a search form over the value-list items of the chosen object type. On OK, both
        /// lists are replaced by the one selected item's name and ID. Any other dialog result
        /// returns Cancel and leaves the lists untouched.
        /// </summary>
        public ActionResult ShowBrowseDialog(IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values)
        {
            try
            {
                ClientWrapper client;

                if (!_connector.CreateClient(context, connection_settings, out client))
                {
                    return ActionResult.Error;
                }

                string browse_mode = kfi_field_settings[BROWSE_MODE].Value;

                if (browse_mode == VAULT_OBJECTS_BROWSE_MODE)
                {
                    int object_id;
                    string object_name;
                    // Here the name part is needed as well, for the form title: "0 - Documents"
                    // gives "Search for Documents".
                    if (!TrySplitObjectDescriptor(kfi_field_settings[OBJECT_TYPE].Value, out object_id, out object_name))
                    {
                        context.LogDebugMessage(LogLevel.Info, "A valid object type is required");
                        context.LogUserErrorMessage("A valid object type is required");
                        return ActionResult.Error;
                    }

                    context.LogDebugMessage(LogLevel.Debug, $"Getting object value list: Id={object_id}");

                    client.GetValueListItems(object_id, 1000);

                    using (var search_form = new Search_Form())
                    {
                        // ToList reads the items into memory once, so the form works on a fixed
                        // list.
                        var cached_list_items = client.GetValueListItems(object_id, 1000).ToList();

                        var columns = new List<Search_Form.ColumnBinding>();
                        columns.Add(new Search_Form.ColumnBinding("Name", "Name"));
                        columns.Add(new Search_Form.ColumnBinding("ID", "ID"));

                        ValueListItem selected_item;
                        // The position setting is passed as an object rather than as its value.
                        if (search_form.ShowDialog(
                            context,
                            kfi_field_settings[SEARCH_FORM_POSITION],
                            "Search for " + object_name,
                            columns,
                            cached_list_items,
                            context.OwnerWindow,
                            out selected_item) == DialogResult.OK)
                        {
                            display_values.Clear();
                            display_values.Add(selected_item.Name);
                            hidden_values.Clear();
                            hidden_values.Add(selected_item.ID.ToString());

                            return ActionResult.Ok;
                        }
                        else
                        {
                            return ActionResult.Cancel;
                        }
                    }
                }
                else
                {
                    context.LogDebugMessage(LogLevel.Info, "Browse mode '" + kfi_field_settings[BROWSE_MODE].Value + "' is not supported");
                    context.LogUserErrorMessage("Browse mode '" + kfi_field_settings[BROWSE_MODE].Value + "' is not supported.");
                    return ActionResult.Error;
                }
            }
            catch (Exception ex)
            {
                context.LogException(LogLevel.Error, ex);
                context.LogUserErrorMessage("Show browse dialog failed. Error=" + ex.Message);
                return ActionResult.Error;
            }
        }

        /// <summary>
        /// Splits only at the first " - ", so names that contain the separator survive. For
        /// example, "12 - Customer - Archive" gives ID 12 and name "Customer - Archive". A null
        /// descriptor, a descriptor with no separator, or a non-numeric ID part returns false, with
        /// the outputs reset to 0 and "".
        /// </summary>
        private static bool TrySplitObjectDescriptor(string object_descriptor, out int object_id, out string object_name)
        {
            var object_parts = object_descriptor?.Split(new[] { " - " }, 2, StringSplitOptions.None);
            if ((object_parts != null) && (object_parts.Length == 2))
            {
                object_name = object_parts[1];
                if (int.TryParse(object_parts[0], out object_id))
                {
                    return true;
                }
            }

            object_id = 0;
            object_name = "";
            return false;
        }

        /// <summary>
        /// Uses the same parsing rules as TrySplitObjectDescriptor but discards the name, for
        /// callers that need only the ID.
        /// </summary>
        private static bool TryGetObjectIdFromDescriptor(string object_descriptor, out int object_id)
        {
            string object_name;
            return TrySplitObjectDescriptor(object_descriptor, out object_id, out object_name);
        }
    }
}
