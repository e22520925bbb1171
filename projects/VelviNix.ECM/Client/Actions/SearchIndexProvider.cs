/*
 * Runs a browse action that lets a user pick document indexes in a search form and writes them
 * back into a field value. ShowBrowseDialog splits the current value into index strings and drops
 * those that fail the pattern check. It then picks a search profile, either by name from the
 * connector's document schema or built from a "Search Views" string, shows the form, and on OK
 * joins the selection back into display_values[0]. The nested Settings class maps the stored
 * action settings to typed properties and hooks a browse handler for the profile and views
 * settings. The views string has the form "View|Field,Field||View".
 */
using PriraTor.Connectors.VelviNix.Ecm.Library;
using PriraTor.Connectors.VelviNix.Ecm.Settings;
using PriraTor.Connectors.VelviNix.Ecm.UI.Forms;
using System;
using System.Collections.Generic;
using System.Linq;
using PriraTor.Connectors.Sdk;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.VelviNix.Ecm.Common;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Core;
using System.Text.RegularExpressions;
using PriraTor.Connectors.VelviNix.Ecm.UI.Models;

namespace PriraTor.Connectors.VelviNix.Ecm.Client.Actions
{
    /// <summary>
    /// Action registered as "SearchIndex". It reports an internal field type, never reports hidden
    /// data, and edits only the first display value.
    /// </summary>
    [ActionDescriptor("SearchIndex", "Search for Index", Description = "Search for an index.")]
    class SearchIndexProvider : IKfiBrowse
    {
        /// <summary>
        /// Creates ECM clients and loads the document schema for every dialog this action shows.
        /// </summary>
        private readonly IClientConnector _connector;

        public SearchIndexProvider(IClientConnector connector)
        {
            _connector = connector;
        }

        /// <summary>
        /// Delegates to the nested Settings class, which adds the definitions and hooks the browse
        /// event. It always returns true.
        /// </summary>
        public bool SettingDefinitions(IContext context, ISettings kfi_field_settings)
        {
            return Settings.AddSettingDefinitions(_connector, kfi_field_settings);
        }

        /// <summary>
        /// Always reports no hidden data, which matches ShowBrowseDialog never writing to
        /// hidden_values.
        /// </summary>
        public ActionResult FieldReturnsHiddenData(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out bool returns_hidden_data)
        {
            returns_hidden_data = false;

            return ActionResult.Success;
        }

        public ActionResult GetKfiFieldType(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out KfiFieldTypes field_type)
        {
            field_type = KfiFieldTypes.Internal;

            return ActionResult.Success;
        }

        /// <summary>
        /// Returns Success only when the form closes with OK, Cancel for any other dialog result,
        /// and Error when client creation fails or anything throws. display_values must hold at
        /// least one element; otherwise the index access throws and the method returns Error.
        /// </summary>
        public ActionResult ShowBrowseDialog(IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values)
        {
            try
            {
                IEcmClient client;
                
                // On a failed client creation it returns Error without logging here and shows no
                // form.
                if (!_connector.CreateClient(context, connection_settings, out client))
                {
                    return ActionResult.Error;
                }

                Settings settings = new Settings();
                settings.Load(context, kfi_field_settings);
                // The whole current field value lives in element 0 and is split into separate
                // index strings.
                var split_indexes = Common.Utilities.SplitDocumentIndexesString(display_values[0]);
                // Values that fail IsValidIndex are dropped and logged before the form sees them,
                // so they are lost if the user confirms.
                split_indexes = RemoveInvalidIndexes(context, split_indexes);
                
                SearchFormProfile search_profile = null;
                var is_named_profile = false;
                
                // A named profile takes precedence, and SearchViews is ignored whenever
                // SearchProfile is non-blank.
                if (!string.IsNullOrWhiteSpace(settings.SearchProfile))
                {
                    // A missing schema or a schema without a profile list throws. The catch below
                    // logs it, shows it to the user and returns Error.
                    if (_connector.LoadDocumentSchemaOrNull(connection_settings) == null)
                    {
                        throw new Exception("ECM settings file does not exist, or failed to load");
                    }
                    else if (_connector.LoadDocumentSchemaOrNull(connection_settings).SearchFormProfiles == null)
                    {
                        throw new Exception("Unable to load search profile " + settings.SearchProfile + ". No search profiles are configured");
                    }
                    
                    context.LogDebugMessage(LogLevel.Debug, "Searching for search form profile: " + settings.SearchProfile);

                    // Names match case-insensitively under the current culture. If two profiles
                    // share a name, the first in schema order wins.
                    search_profile = _connector.LoadDocumentSchemaOrNull(connection_settings).SearchFormProfiles.FirstOrDefault(profile => string.Equals(profile.Name, settings.SearchProfile, StringComparison.CurrentCultureIgnoreCase));

                    if (search_profile == null)
                    {
                        throw new Exception("Search profile " + settings.SearchProfile + " does not exist");
                    }
                    
                    is_named_profile = true;
                }
                else
                {
                    context.LogDebugMessage(LogLevel.Debug, "Loading search form profile using Search Views string");
                    
                    // A blank SearchViews string yields a profile whose Views is null, not an
                    // empty array.
                    search_profile = ConvertStringToSearchFormProfile(settings.SearchViews);
                    is_named_profile = false;
                }

                // The using block disposes the form on every path, including the early Success
                // return.
                using (var form = new SearchIndexes_Form(client, context))
                {
                    form.AllowMultiSelect = true;
                    form.DisableViewCombo = false;
                    form.DisableAddNewIndex = false;

                    // Saved view name and search rows are handed to the form only when retention
                    // is on.
                    if (settings.RetainSearchCriteria)
                    {
                        form.DefaultViewName = settings.LastSearchViewName;

                        form.SavedSearchRows = settings.LastIndexSearchRows?.ToList();
                    }
                    
                    // The FormPosition setting object itself is passed, not its value.
                    if (form.ShowDialog(split_indexes, search_profile, is_named_profile, context.OwnerWindow, settings.FormPosition) == System.Windows.Forms.DialogResult.OK)
                    {
                        // The previous field value is replaced entirely by the joined selection,
                        // not merged with it.
                        display_values[0] = Common.Utilities.JoinDocumentIndexStrings(form.SelectedIndexes);

                        if (settings.RetainSearchCriteria)
                        {
                            settings.LastSearchViewName = form.DefaultViewName;
                            settings.LastIndexSearchRows = form.SavedSearchRows?.ToList();
                        }

                        // Runs on OK whether or not retention is on. With it off, Save blanks the
                        // stored last-search state. Nothing is saved on cancel.
                        settings.Save(context, kfi_field_settings);

                        return ActionResult.Success;
                    }
                }

                return ActionResult.Cancel;
            }
            catch (Exception ex)
            {
                // The full exception goes to the log, and only its message reaches the user.
                context.LogException(LogLevel.Error, ex, false);

                context.LogUserErrorMessage("ShowBrowseDialog Ex: " + ex.Message);

                return ActionResult.Error;
            }
        }

        /// <summary>
        /// Browse handler for the Search Views setting. It parses the current string into a
        /// profile, lets the user edit the view list, and serializes it back. new_value is set only
        /// on OK; otherwise cancel is set. For example, "Invoices|Number||Orders" round-trips as
        /// two views.
        /// </summary>
        private static void OnBrowseSearchViewsSetting(IClientConnector connector, IContext context, ISettings connection_settings, string current_value, ref string new_value, ref bool cancel)
        {
            IEcmClient client;

            if (!connector.CreateClient(context, connection_settings, out client))
            {
                cancel = true;
                return;
            }

            var search_profile = ConvertStringToSearchFormProfile(current_value);
            // views is passed by ref, so the form can replace the array; the result is written
            // back into the profile before serializing.
            var views = search_profile.Views;

            using (var form = new SelectViews_Form(context, client))
            {
                context.LogDebugMessage(LogLevel.Debug, "Showing SelectViews_Form");

                if (form.ShowDialog(context.OwnerWindow, ref views) == System.Windows.Forms.DialogResult.OK)
                {
                    search_profile.Views = views;

                    new_value = ConvertSearchFormProfileToString(search_profile);
                }
                else
                {
                    cancel = true;
                }
            }
        }

        /// <summary>
        /// Browse handler for the Search Profile setting. It throws when the schema is missing or
        /// has no profiles, and OnBrowseSetting turns that into a cancelled browse. Otherwise it
        /// offers the profile names in schema order with current_value passed in, and sets
        /// new_value only on Success.
        /// </summary>
        private static void OnBrowseSearchProfileSetting(IClientConnector connector, IContext context, ISettings connection_settings, string current_value, ref string new_value, ref bool cancel)
        {
            IEcmClient client;

            if (!connector.CreateClient(context, connection_settings, out client))
            {
                cancel = true;
                return;
            }
            
            if (connector.LoadDocumentSchemaOrNull(connection_settings) == null)
            {
                throw new Exception("ECM settings file does not exist, or failed to load");
            }
            else if (connector.LoadDocumentSchemaOrNull(connection_settings).SearchFormProfiles == null || connector.LoadDocumentSchemaOrNull(connection_settings).SearchFormProfiles.Count == 0)
            {
                throw new Exception("No search profiles are configured");
            }
            
            context.LogDebugMessage(LogLevel.Debug, "Getting search form profile names");

            var search_form_profile_names = connector.LoadDocumentSchemaOrNull(connection_settings).SearchFormProfiles.Select(profile => profile.Name).ToList();
            
            if (context.FormTools.ShowChooseFromListForm("Select Search Profile", "", search_form_profile_names, current_value, out string value, null, context.OwnerWindow) == ActionResult.Success)
            {
                new_value = value;
            }
            else
            {
                cancel = true;
            }
        }

        /// <summary>
        /// Keeps the input order and any duplicates. A null input yields an empty array rather than
        /// null.
        /// </summary>
        static string[] RemoveInvalidIndexes(IContext context, string[] selected_indexes)
        {
            var valid_indexes = new List<string>();
            
            if (selected_indexes != null)
            {
                foreach (var value in selected_indexes)
                {
                    if (IsValidIndex(value))
                    {
                        valid_indexes.Add(value);
                    }
                    else
                    {
                        context.LogDebugMessage(LogLevel.Debug, "Skipping value '" + value + "' - not a valid index");
                    }
                }
            }

            return valid_indexes.ToArray();
        }

        /// <summary>
        /// Requires the value to end with " -obj$ID " followed by one or more word characters,
        /// slashes, hyphens or backslashes. Nothing before that is checked, because the pattern is
        /// not anchored at the start. So "Invoice 7 -obj$ID 12/ab-3" passes, while "-obj$ID 12 x"
        /// fails on the trailing space.
        /// </summary>
        static bool IsValidIndex(string index_value)
        {
            return Regex.IsMatch(index_value, @" \-obj\$ID [\w\d/\-\\]+$");
        }

        /// <summary>
        /// Serializes one view as its name, or as name plus fields when any fields exist. A null or
        /// empty field list produces just the name.
        /// </summary>
        static string ConvertViewSearchSettingsToString(ViewSearchSettings view_search_settings)
        {
            var formatted_string = view_search_settings.Name;
            
            if (view_search_settings.Fields?.Any() == true)
            {
                // The view name is followed by all its field names joined with commas, so a view
                // with fields Number and Date is written as "Invoices|Number,Date".
                formatted_string += "|" + string.Join(",", view_search_settings.Fields.Select(field => field.FieldName));
            }
            
            return formatted_string;
        }

        /// <summary>
        /// Inverse of ConvertViewSearchSettingsToString. Only the first two '|' segments are read,
        /// and empty field names are dropped, so "Invoices|Number,,Date" gives fields Number and
        /// Date. Every parsed view is created with hide and lock allowed.
        /// </summary>
        static ViewSearchSettings ConvertStringToViewSearchSettings(string formatted_string)
        {
            var split_string = formatted_string.Split(new[] { '|' });

            var view_search_settings = new ViewSearchSettings(split_string[0], allow_hide: true, allow_lock: true);

            if (split_string.Length > 1)
            {
                var split_fields_string = split_string[1].Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

                var fields_search_settings = split_fields_string.Select(x => new FieldSearchSettings(x));

                view_search_settings.Fields = new FieldSearchSettingsList(fields_search_settings);
            }

            return view_search_settings;
        }

        /// <summary>
        /// Views are separated by "||" with empty entries removed, so "A||||B" gives two views, A
        /// and B. The resulting profile always carries the fixed name "KFISearchViews", whatever
        /// views it holds.
        /// </summary>
        static SearchFormProfile ConvertStringToSearchFormProfile(string formatted_string)
        {
            ViewSearchSettings[] views = null;

            if (!string.IsNullOrWhiteSpace(formatted_string))
            {
                // The split on "||" has to happen before each view splits on a single '|', or the
                // separator would be read as an empty field section.
                var formatted_views = formatted_string.Split(new[] { "||" }, StringSplitOptions.RemoveEmptyEntries);

                views = formatted_views.Select(ConvertStringToViewSearchSettings).ToArray();
            }

            var search_form_profile = new SearchFormProfile("KFISearchViews")
            {
                Views = views,
            };
            
            return search_form_profile;
        }

        /// <summary>
        /// Joins each view's serialized form with "||", producing the same format
        /// ConvertStringToSearchFormProfile parses.
        /// </summary>
        static string ConvertSearchFormProfileToString(SearchFormProfile search_form_profile)
        {
            var views = search_form_profile?.Views.Select(ConvertViewSearchSettingsToString).ToArray();
            var formatted_string = String.Join("||", views);
            
            return formatted_string;
        }

        /// <summary>
        /// Typed view over the action's settings, keyed by the string ids below. Load reads all of
        /// them, and Save writes only the last-search state.
        /// </summary>
        private class Settings
        {
            const string SEARCH_PROFILE = "SearchProfile";
            const string SEARCH_VIEWS = "SearchViews";
            const string RETAIN_SEARCH_CRITERIA = "RetainSearchCriteria";
            const string FORM_POSITION = "FormPosition";
            const string LAST_SEARCH_VIEW_NAME = "LastSearchViewName";
            /// <summary>
            /// These two settings together hold the serialized search rows, which are read and
            /// written as a pair by SavedIndexSearchRowSerialiser.
            /// </summary>
            const string LAST_SEARCH_FIELD_NAMES = "LastSearchFieldNames";
            const string LAST_SEARCH_FIELD_VALUES = "LastSearchFieldValues";
            
            public string SearchProfile { get; set; }
            
            public string SearchViews { get; set; }
            
            public bool RetainSearchCriteria { get; set; }
            
            /// <summary>
            /// Keeps the setting object rather than a copied value, so the form receives the live
            /// setting.
            /// </summary>
            public ISetting FormPosition { get; set; }
            
            public List<SavedIndexSearchRow> LastIndexSearchRows { get; set; }
            
            public string LastSearchViewName { get; set; }

            /// <summary>
            /// Adds the three user-facing settings and four hidden state settings, then hooks the
            /// browse event. It always returns true.
            /// </summary>
            public static bool AddSettingDefinitions(IClientConnector connector, ISettings action_settings)
            {
                action_settings.AddBrowseSetting(SEARCH_PROFILE,
                                                 "Search Profile",
                                                 "Select the search profile to use when searching for indexes, or leave blank to use the Search Views setting instead.",
                                                 ConnectorBrowseButtons.Normal,
                                                 ConnectorEditModes.NotAllowed,
                                                 "",
                                                 "",
                                                 "");

                action_settings.AddBrowseSetting(SEARCH_VIEWS,
                                                 "Search Views",
                                                 "Select the views that should be displayed for this field, or leave blank to allow all.",
                                                 ConnectorBrowseButtons.Normal,
                                                 ConnectorEditModes.NotAllowed,
                                                 "",
                                                 "",
                                                 "");
                
                action_settings.AddCheckBoxSetting(RETAIN_SEARCH_CRITERIA,
                                                   "Retain Search Criteria",
                                                   "Check this option to retain the search criteria used on the Search Indexes form when it is re-opened, or uncheck this option to use the search profile default values.",
                                                   "true",
                                                   "false",
                                                   false,
                                                   "",
                                                   "");

                // These four text settings store state between dialog sessions rather than user
                // choices, so each is hidden right after being added.
                action_settings.AddTextSetting(FORM_POSITION, "", "", ConnectorTextBoxValidations.FreeFormat, "", "", "");
                action_settings.AddTextSetting(LAST_SEARCH_FIELD_NAMES, "", "", ConnectorTextBoxValidations.FreeFormat, "", "", "");
                action_settings.AddTextSetting(LAST_SEARCH_FIELD_VALUES, "", "", ConnectorTextBoxValidations.FreeFormat, "", "", "");
                action_settings.AddTextSetting(LAST_SEARCH_VIEW_NAME, "", "", ConnectorTextBoxValidations.FreeFormat, "", "", "");

                // The indexer is used only after the matching Add calls above, so each id already
                // exists here.
                action_settings[FORM_POSITION].Visible = false;
                action_settings[LAST_SEARCH_FIELD_NAMES].Visible = false;
                action_settings[LAST_SEARCH_FIELD_VALUES].Visible = false;
                action_settings[LAST_SEARCH_VIEW_NAME].Visible = false;
                
                //Only hook up the event after the settings have been created!
                action_settings.SettingBrowsing += (sender, e) =>
                                                   {
                                                       // The lambda captures connector so the static
                                                       // handler can create clients and load the schema
                                                       // when a setting is browsed.
                                                       OnBrowseSetting(connector, e);
                                                   };

                return true;
            }
            
            /// <summary>
            /// Reads every setting into the properties. The saved rows are rebuilt from the
            /// field-names and field-values settings together.
            /// </summary>
            public void Load(ILogger logger, ISettings action_settings)
            {
                this.SearchProfile = action_settings[SEARCH_PROFILE].Value;
                this.SearchViews = action_settings[SEARCH_VIEWS].Value;
                this.RetainSearchCriteria = action_settings[RETAIN_SEARCH_CRITERIA].Checked;
                this.FormPosition = action_settings[FORM_POSITION];
                this.LastSearchViewName = action_settings[LAST_SEARCH_VIEW_NAME].Value;
                this.LastIndexSearchRows = SavedIndexSearchRowSerialiser.Deserialise(logger,
                                                                                     action_settings[LAST_SEARCH_FIELD_NAMES],
                                                                                     action_settings[LAST_SEARCH_FIELD_VALUES]);
            }
            
            /// <summary>
            /// Only the last-search state is written. SearchProfile, SearchViews,
            /// RetainSearchCriteria and FormPosition are left untouched. With retention off, the
            /// three state settings are blanked so stale criteria are not restored later.
            /// </summary>
            public void Save(ILogger logger, ISettings action_settings)
            {
                if (this.RetainSearchCriteria)
                {
                    action_settings[LAST_SEARCH_VIEW_NAME].Value = this.LastSearchViewName;
                    
                    SavedIndexSearchRowSerialiser.Serialise(logger,
                                                            this.LastIndexSearchRows,
                                                            action_settings[LAST_SEARCH_FIELD_NAMES],
                                                            action_settings[LAST_SEARCH_FIELD_VALUES]);
                }
                else
                {
                    action_settings[LAST_SEARCH_VIEW_NAME].Value = "";
                    action_settings[LAST_SEARCH_FIELD_NAMES].Value = "";
                    action_settings[LAST_SEARCH_FIELD_VALUES].Value = "";
                }
            }
            
            /// <summary>
            /// Routes a browse request to the handler matching the setting id. Any other id leaves
            /// NewValue and Cancel as they were.
            /// </summary>
            static void OnBrowseSetting(IClientConnector connector, SettingBrowsingEventArgs e)
            {
                try
                {
                    // C# cannot pass properties by ref, so the event values are copied into locals
                    // for the handlers and copied back afterwards.
                    var new_value = e.NewValue;
                    var cancel = e.Cancel;

                    switch (e.CurrentSetting.Id)
                    {
                        case SEARCH_PROFILE: OnBrowseSearchProfileSetting(connector, e.Context, e.ConnectionSettings, e.CurrentSetting.Value, ref new_value, ref cancel); break;
                        case SEARCH_VIEWS: OnBrowseSearchViewsSetting(connector, e.Context, e.ConnectionSettings, e.CurrentSetting.Value, ref new_value, ref cancel); break;
                    }

                    e.NewValue = new_value;
                    e.Cancel = cancel;
                }
                catch (Exception ex)
                {
                    e.Context.LogException(LogLevel.Error, ex, false);
                    e.Context.LogUserErrorMessage("OnBrowseSetting Ex: " + ex.Message);
                    // Any exception from a handler, such as a missing schema, is logged, shown to
                    // the user and ends the browse as cancelled.
                    e.Cancel = true;
                }
            }
        }
    }
}
