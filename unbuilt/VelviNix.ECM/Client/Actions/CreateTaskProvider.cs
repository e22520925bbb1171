/*
 * Provides a browse field that builds create-task option strings. At design time, two browse
 * settings let the user pick the task actions and members to offer. Both are stored as "||"-joined
 * strings, and Settings routes each SettingBrowsing event by setting id to the matching handler.
 * At run time, ShowBrowseDialog loads those lists and opens the create-task form with them as
 * filters. The form is seeded from the field's current text and the last used action and assignee.
 * On OK the field is replaced by the form's options joined with " || ", and the recent action and
 * assignee are saved.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Common;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.VelviNix.Ecm.Common;
using PriraTor.Connectors.VelviNix.Ecm.Library;
using PriraTor.Connectors.VelviNix.Ecm.Settings;
using PriraTor.Connectors.VelviNix.Ecm.UI.Forms;

namespace PriraTor.Connectors.VelviNix.Ecm.Client.Actions
{
    [ActionDescriptor("CreateTask", "Create Task", Description = "Create a task.")]
    internal class CreateTaskProvider : IKfiBrowse
    {
        private readonly DasConnector _connector;

        public CreateTaskProvider(DasConnector connector)
        {
            _connector = connector;
        }

        public bool SettingDefinitions(IContext context, ISettings kfi_field_settings)
        {
            return Settings.AddSettingDefinitions(_connector, kfi_field_settings);
        }

        /// <summary>
        /// This field never returns hidden data, so the answer is fixed and always successful.
        /// </summary>
        public virtual ActionResult FieldReturnsHiddenData(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out bool returns_hidden_data)
        {
            returns_hidden_data = false;
            return ActionResult.Success;
        }

        /// <summary>
        /// The field always holds a single value, even when it lists several task options.
        /// </summary>
        public virtual ActionResult GetKfiFieldType(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out KfiFieldTypes field_type)
        {
            field_type = KfiFieldTypes.Single;
            return ActionResult.Success;
        }

        public ActionResult ShowBrowseDialog(IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values)
        {
            try
            {
                // Create the client
                IEcmClient client;

                if (!_connector.CreateClient(context, connection_settings, true, out client))
                    return ActionResult.Failed;

                var settings = new Settings();
                // The allowed actions, allowed members, form position and recent choices all come
                // from the field's settings.
                settings.Load(kfi_field_settings);

                context.LogDebugMessage(LogLevel.Debug, "Executing CreateTask_Form");

                // Only the first display value is used as the starting text. An empty list gives
                // null, which ShowCreateTaskForm turns into an empty string.
                var new_value = display_values.FirstOrDefault();

                // The filter arrays come from settings split on "||" with empty entries dropped,
                // so a blank setting passes an empty array.
                if (CreateTaskProvider.ShowCreateTaskForm(context, settings, client, settings.TaskActions, settings.MemberNames, ref new_value))
                {
                    // The field's display values are replaced by exactly one entry holding the
                    // whole serialised task string.
                    display_values.Clear();
                    display_values.Add(new_value);

                    // Recent choices are persisted only after OK. ShowCreateTaskForm also returns
                    // false when it catches an exception, so a form error ends as Cancelled here,
                    // not Failed.
                    settings.Save(kfi_field_settings);

                    return ActionResult.Success;
                }
                return ActionResult.Cancelled;
            }
            catch (Exception ex)
            {
                context.LogException(LogLevel.Error, ex);

                context.LogUserErrorMessage($"ShowBrowseDialog Ex: {ex.Message}");
                return ActionResult.Failed;
            }
        }

        /// <summary>
        /// Accepts one or more name=value pairs, each optionally ending in ';', with groups
        /// optionally separated by "||". For example, "a=1;b=2||c=3" matches, while "abc" fails for
        /// lack of '='. The empty string also fails, because each pair needs at least one name
        /// character.
        /// </summary>
        private static bool IsValidTaskString(string task_string)
        {
            var task_regex = new Regex(@"^(([^=]+=[^;]*;?)(\|\|)?)+$");

            return task_regex.IsMatch(task_string);
        }

        private static bool ShowCreateTaskForm(IContext context, Settings settings, IEcmClient client, string[] task_names_filter, string[] member_names_filter, ref string field_value)
        {
            var dialog_result = false;

            try
            {
                context.LogDebugMessage(LogLevel.Debug, "Initialising CreateTask_Form");

                using (var frm = new CreateTask_Form(context, client))
                {
                    var task_action = settings.RecentTaskActionName;
                    var assignee_id = settings.RecentTaskAssigneeId;

                    context.LogDebugMessage(LogLevel.Debug, "Showing CreateTask_Form");

                    // A null value from an empty display list becomes empty before validation.
                    field_value = field_value ?? string.Empty;

                    // Text that does not look like a task string is dropped, so the form starts
                    // with no options rather than parsing bad input.
                    if (!IsValidTaskString(field_value))
                        field_value = string.Empty;

                    // The parsed options go into an array passed by ref, so the form can replace
                    // the whole set.
                    var task_options = Utilities.GetCreateTaskOptionsFromString(field_value).ToArray();

                    // The form position setting is passed as the setting object, and the action
                    // and assignee by ref, so the form can update them.
                    if (frm.ShowDialog(task_names_filter, member_names_filter, ref task_action, ref assignee_id, ref task_options,
                        context.OwnerWindow, settings.FormPosition) == System.Windows.Forms.DialogResult.OK)
                    {
                        var task_options_serialised = new string[task_options.Length];

                        for (int i = 0; i < task_options.Length; ++i)
                        {
                            task_options_serialised[i] = Utilities.CreateTaskOptionsToString(task_options[i]);
                        }

                        // Each option is serialised and the results joined with " || ". For
                        // example, two options give "x || y", which the regex above still accepts
                        // on the next open.
                        field_value = string.Join(" || ", task_options_serialised);

                        // These are set only on the Settings object; the caller's Save writes them
                        // to the field settings.
                        settings.RecentTaskActionName = task_action;
                        settings.RecentTaskAssigneeId = assignee_id;

                        dialog_result = true;
                    }
                }
            }
            catch (Exception ex)
            {
                context.LogException(LogLevel.Error, ex);

                context.LogUserErrorMessage($"ShowCreateTaskForm Ex: {ex.Message}");
                // Errors are logged and shown to the user, and the false result makes the caller
                // treat the outcome like a cancel.
                dialog_result = false;
            }

            return dialog_result;
        }

        private static void OnBrowseTaskActionsSetting(BaseConnector connector, IContext context, ISettings connection_settings, string current_value, ref string new_value, ref bool cancel)
        {
            IEcmClient client;

            // A client that cannot be created cancels the browse, leaving the setting unchanged.
            if (!connector.CreateClient(context, connection_settings, true, out client))
            {
                cancel = true;
                return;
            }

            context.LogDebugMessage(LogLevel.Debug, "Calling BrowseTaskActionNames");

            var result = Utilities.BrowseTaskActionNames(context, client, "Select one or more task actions", context.OwnerWindow);

            // The selected names are joined with "||" and no spaces, which is what Settings.Load
            // splits on. If the selection does not succeed, new_value keeps the value it came in
            // with.
            if (result.Success)
                new_value = string.Join("||", result.Value);
        }

        private static void OnBrowseMemberNamesSetting(BaseConnector connector, IContext context, ISettings connection_settings, string current_value, ref string new_value, ref bool cancel)
        {
            IEcmClient client;

            if (!connector.CreateClient(context, connection_settings, true, out client))
            {
                cancel = true;
                return;
            }

            context.LogDebugMessage(LogLevel.Debug, "Calling SelectMembersUnfiltered");

            var result = Utilities.SelectMembersUnfiltered(context, client, "Select one or more members", null, context.OwnerWindow);

            // The chosen members are stored in the same "||" format that Load later splits.
            if (result.Success)
                new_value = string.Join("||", result.Value);
        }


        /// <summary>
        /// Holds the field's settings. TaskActions and MemberNames are edited through browse
        /// buttons, while form position and the recent action and assignee are hidden state.
        /// </summary>
        private class Settings
        {
            private const string TASK_ACTIONS = "TaskActions";
            private const string MEMBER_NAMES = "MemberNames";
            private const string FORM_POSITION = "FormPosition";
            private const string RECENT_TASK_ACTION_NAME = "RecentTaskActionName";
            private const string RECENT_TASK_ASSIGNEE_ID = "RecentTaskAssigneeId";

            public string[] TaskActions { get; set; }
            public string[] MemberNames { get; set; }
            public ISetting FormPosition { get; set; }
            public string RecentTaskActionName { get; set; }
            public string RecentTaskAssigneeId { get; set; }

            public static bool AddSettingDefinitions(BaseConnector connector, ISettings action_settings)
            {
                action_settings.AddBrowseSetting(TASK_ACTIONS, "Task Actions", "Select the actions that should be displayed when creating a task, or leave blank to allow all.",
                    default(ConnectorBrowseButtons), default(ConnectorEditModes), "", "", "");

                action_settings.AddBrowseSetting(MEMBER_NAMES, "Member Names", "Select the members that should be displayed when browsing users/groups, or leave blank to allow all.",
                    default(ConnectorBrowseButtons), default(ConnectorEditModes), "", "", "");

                action_settings.AddTextSetting(FORM_POSITION, "", "", ConnectorTextBoxValidations.None, "", "", "");
                action_settings.AddTextSetting(RECENT_TASK_ACTION_NAME, "", "", ConnectorTextBoxValidations.None, "", "", "");
                action_settings.AddTextSetting(RECENT_TASK_ASSIGNEE_ID, "", "", ConnectorTextBoxValidations.None, "", "", "");

                action_settings[FORM_POSITION].Visible = false;
                action_settings[RECENT_TASK_ACTION_NAME].Visible = false;
                action_settings[RECENT_TASK_ASSIGNEE_ID].Visible = false;

                // The lambda captures the connector so the static handler can create clients. Each
                // call to this method subscribes one more handler to the event.
                action_settings.SettingBrowsing += (sender, e) => OnBrowseSetting(connector, e);

                return true;
            }

            public void Load(ISettings action_settings)
            {
                // For example, "Approve||Review" gives ["Approve", "Review"], while a blank value
                // gives an empty array because empty entries are removed.
                TaskActions = action_settings[TASK_ACTIONS].Value.NonNull().Split(new[] { "||" }, StringSplitOptions.RemoveEmptyEntries);
                MemberNames = action_settings[MEMBER_NAMES].Value.NonNull().Split(new[] { "||" }, StringSplitOptions.RemoveEmptyEntries);
                FormPosition = action_settings[FORM_POSITION];
                RecentTaskActionName = action_settings[RECENT_TASK_ACTION_NAME].Value;
                RecentTaskAssigneeId = action_settings[RECENT_TASK_ASSIGNEE_ID].Value;
            }

            public void Save(ISettings action_settings)
            {
                // Only the recent action and assignee are written; the filter lists change only
                // through their browse settings.
                action_settings[RECENT_TASK_ACTION_NAME].Value = RecentTaskActionName;
                action_settings[RECENT_TASK_ASSIGNEE_ID].Value = RecentTaskAssigneeId;
            }

            /// <summary>
            /// The event's NewValue and Cancel are copied into locals because properties cannot be
            /// passed by ref, then written back after the handler runs. Setting ids other than the
            /// two browse settings pass through unchanged.
            /// </summary>
            private static void OnBrowseSetting(BaseConnector connector, SettingBrowsingEventArgs e)
            {
                try
                {
                    var new_value = e.NewValue;
                    var cancel = e.Cancel;

                    switch (e.CurrentSetting.Id)
                    {
                        case TASK_ACTIONS:
                            OnBrowseTaskActionsSetting(connector, e.Context, e.ConnectionSettings, e.CurrentSetting.Value, ref new_value, ref cancel);
                            break;
                        case MEMBER_NAMES:
                            OnBrowseMemberNamesSetting(connector, e.Context, e.ConnectionSettings, e.CurrentSetting.Value, ref new_value, ref cancel);
                            break;
                    }

                    e.NewValue = new_value;
                    e.Cancel = cancel;
                }
                catch (Exception ex)
                {
                    e.Context.LogException(LogLevel.Error, ex);

                    e.Context.LogUserErrorMessage($"OnBrowseSetting Ex: {ex.Message}");
                    // Any exception during browsing cancels it, so the stored setting value is not
                    // replaced.
                    e.Cancel = true;
                }
            }
        }

    }
}
