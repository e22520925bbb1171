/*
 * Provides a browse action that lets a user pick Objective objects through a search form and
 * returns the pick as the field's single display value. SettingDefinitions registers the action's
 * settings and hooks OnBrowseSetting, which fills the search defaults from lists fetched over the
 * current connection. ShowBrowseDialog reads those settings through LoadSettings and opens the
 * search form. After a successful pick it stores only the form position back through SaveSettings.
 * Each entry point creates its own API client, disposes it when done, and turns exceptions into a
 * logged error instead of letting them escape.
 */
using PriraTor.Connectors.ObjectiveWebTalkPlus.Common;
using PriraTor.Connectors.ObjectiveWebTalkPlus.UI.Forms.Settings;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.UI;
using PriraTor.ObjectiveEcmApi.Params;
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Client.Actions;

internal class SearchObjects : IKfiBrowse
{
    /// <summary>
    /// Id of a hidden setting that keeps the search form's window position between browses, in the
    /// string form WindowPosition writes and reads.
    /// </summary>
    private const string POSITION_ID = "FormPosition";

    private const string SEARCH_OBJECT_TYPES_ID = "SearchObjectTypes";
    private const string ALLOW_MULTI_SELECT_ID = "AllowMultiSelect";

    private const string DEFAULT_SEARCH_FIELD_ID = "DefaultSearchField";
    private const string DEFAULT_SEARCH_OPERATOR_ID = "DefaultSearchOperator";
    private const string DEFAULT_SEARCH_VALUE_ID = "DefaultSearchValue";

    /// <summary>
    /// Separator for the list of object types. The setting browser and LoadSettings both split on
    /// it and drop empty entries.
    /// </summary>
    private const string LIST_SETTING_DELIMITER = ",";

    private readonly IApiClientFactory _clientFactory;

    public SearchObjects(IApiClientFactory client_factory)
    {
        _clientFactory = client_factory;
    }


    /// <summary>
    /// Registers the settings in display order and subscribes OnBrowseSetting, so the three
    /// browse-style settings open pickers. It returns true unconditionally.
    /// </summary>
    public bool SettingDefinitions(IContext context, ISettings kfi_field_settings)
    {
        kfi_field_settings.AddBrowseSetting(SEARCH_OBJECT_TYPES_ID, "Search Object Types", "Specify or select the Object types to use when browse mode 'Search Objects' is selected. If no object types are specified the form will show all available types.", ConnectorBrowseButtons.None, ConnectorEditModes.Editable);
        kfi_field_settings.AddBrowseSetting(DEFAULT_SEARCH_FIELD_ID, "Default Search Field", "Select the default search field for the Search Form", ConnectorBrowseButtons.None, ConnectorEditModes.Editable);
        kfi_field_settings.AddBrowseSetting(DEFAULT_SEARCH_OPERATOR_ID, "Default Search Operator", "Select the default search operator for the Search Form", ConnectorBrowseButtons.None, ConnectorEditModes.Editable);
        kfi_field_settings.AddTextSetting(DEFAULT_SEARCH_VALUE_ID, "Default Search Value", "Enter the default search value for the Search Form");
        kfi_field_settings.AddCheckBoxSetting(ALLOW_MULTI_SELECT_ID, "Allow Multi Select", "Check this option to allow multiple values to be selected when browsing");


        kfi_field_settings.AddTextSetting(POSITION_ID, "Search Form Position", "Search Form Position");
        // The position setting is hidden because SaveSettings writes it, not the user.
        kfi_field_settings[POSITION_ID].Visible = false;

        kfi_field_settings.SettingBrowsing += OnBrowseSetting;
        return true;
    }

    /// <summary>
    /// The pick is returned as one display string, so no hidden data is reported.
    /// </summary>
    public ActionResult FieldReturnsHiddenData(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out bool returns_hidden_data)
    {
        returns_hidden_data = false;
        return ActionResult.OK;
    }

    public ActionResult GetFieldValues(IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values)
    {
        // This action is not available because field returns no values
        throw new NotSupportedException();
    }

    /// <summary>
    /// Single line matches the one display string that ShowBrowseDialog adds.
    /// </summary>
    public ActionResult GetKfiFieldType(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out KfiFieldTypes field_type)
    {
        field_type = KfiFieldTypes.SingleLine;
        return ActionResult.OK;
    }

    public ActionResult ShowBrowseDialog(IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values)
    {
        try
        {
            var result = _clientFactory.CreateApiClient(context, connection_settings, out var client, out string error_message);

            // Unable to create the client - we can't browse
            if (result != ActionResult.OK)
            {
                // Use the error message and log it as an error
                if (result == ActionResult.Error)
                    context.LogUserErrorMessage("ShowBrowseDialog: " + error_message);
                // Results other than Error are passed back to the caller without a user message.
                return result;
            }

            // The using block disposes the client on every exit path, including the early return
            // when the search is not OK.
            using (client)
            {
                var settings = LoadSettings(context, kfi_field_settings);
                // The first configured object type becomes the default type. With no types
                // configured, both the default type and the searchable list are null.
                var (search_result, search_result_string) = ObjectiveHelper.ShowObjectiveSearchForm(context, client,
                                new SearchFormSettings()
                                {
                                    AllowMultiSelect = settings.AllowMultiSelect,
                                    DefaultObjectType = settings.SearchableObjectTypes?.FirstOrDefault(),
                                    DefaultSearchField = settings.DefaultSearchField,
                                    DefaultSearchOperator = settings.DefaultSearchOperator,
                                    DefaultSearchValue = settings.DefaultSearchValue,
                                    FormPosition = settings.FormPosition,
                                    SearchableObjectTypes = settings.SearchableObjectTypes
                                }, ReturnValueTypeEnum.ObjectIdNameString
                                );

                // A cancelled or failed search leaves display_values and the saved position
                // unchanged.
                if (search_result != ActionResult.OK)
                    return search_result;

                // Only the form position is persisted, and hidden_values is never filled. The
                // display list is cleared first, so it ends with exactly the one result string.
                SaveSettings(settings, kfi_field_settings);
                display_values.Clear();
                display_values.Add(search_result_string);
                return ActionResult.OK;
            }

        }
        catch (Exception ex)
        {
            // The full exception goes to the log, while the user sees only its message.
            context.Logger.LogWarning(ex, ex.ToString());
            context.LogUserErrorMessage("ShowBrowseDialog Ex: " + ex.Message);
            return ActionResult.Error;
        }
        
    }

    /// <summary>
    /// Handles a click on a browse setting. A pick sets e.NewValue, any failure or cancel sets
    /// e.Cancel, and setting ids without a case are left untouched.
    /// </summary>
    internal void OnBrowseSetting(object sender, SettingBrowsingEventArgs e)
    {
        try
        {
            var result = _clientFactory.CreateApiClient(e.Context, e.ConnectionSettings, out var client, out string error_message);

            // Unable to create the client - we can't browse
            if (result != ActionResult.OK)
            {
                // Use the error message and log it as an error
                if (result == ActionResult.Error)
                    e.Context.LogUserErrorMessage("OnBrowseSetting: " + error_message);
                e.Cancel = true;
                return;
            }

            using (client)
            {

                switch (e.CurrentSetting.Id)
                {
                    case SEARCH_OBJECT_TYPES_ID:
                        // The type picker opens at a fresh default position that is never saved,
                        // unlike the search form's position.
                        var (doc_type_result, doc_type_string) = ObjectiveHelper.ShowDocumentTypesForm(e.Context, client,
                            new DocTypeBrowseFormSettings()
                            {
                                BrowseMode = DocumentTypeBrowseModes.DocumentTypes,
                                FormPosition = new(),
                            }, ReturnValueTypeEnum.ObjectNameString);

                        if (doc_type_result == ActionResult.OK)
                            e.NewValue = doc_type_string;
                        else
                            e.Cancel = true;

                        break;
                    case DEFAULT_SEARCH_FIELD_ID:
                        // Reads the raw setting value, without the placeholder replacement that
                        // LoadSettings applies, and uses only its first type: "Report,,Memo" gives
                        // "Report".
                        var object_type = e.ActionSettings[SEARCH_OBJECT_TYPES_ID].Value;
                        var search_object_types = object_type?.Split(new string[] { LIST_SETTING_DELIMITER }, StringSplitOptions.RemoveEmptyEntries);
                        var object_type_name = search_object_types?.FirstOrDefault();

                        // Field lists depend on an object type, so the browse stops with a message
                        // when none is set.
                        if(string.IsNullOrEmpty(object_type_name))
                        {
                            e.Context.LogUserErrorMessage("At least one search object type is required.");
                            e.Cancel = true;
                            return;
                        }

                        // The event handler is synchronous, so it blocks on the async helper. The
                        // helper's ConfigureAwait(false) calls keep its continuations off the
                        // blocked caller's context.
                        var field_definitions = GetObjectTypeFields(client, object_type_name).GetAwaiter().GetResult();

                        // Names are projected in the same order as field_definitions, so a chosen
                        // index maps straight back to its definition.
                        var field_definition_names = field_definitions.Select(x => x.Name).ToArray();


                        if (e.Context.GetService<IFormTools>().ShowChooseFromListForm("Select a Field",
                            "Fields", field_definition_names, (IEnumerable<int>)null, false, out var selected_indexes, null, e.Context.OwnerWindowHandle)
                            == ActionResult.OK)
                        {
                            // Only the first selection is used. The field's Id is stored, not its
                            // name, and the operator browse below reads that id back.
                            var field_definition = field_definitions[selected_indexes.First()];
                            e.NewValue = field_definition.Id;
                        }
                        else
                            e.Cancel = true;

                        break;
                    case DEFAULT_SEARCH_OPERATOR_ID:
                        // This value is the field id written by the default-search-field browse,
                        // not a field name.
                        var selected_field_id = e.ActionSettings[DEFAULT_SEARCH_FIELD_ID].Value;

                        if(string.IsNullOrEmpty(selected_field_id))
                        {
                            e.Context.LogUserErrorMessage("A valid default search field is required.");
                            e.Cancel = true;
                            return;
                        }

                        var search_operators = GetFieldSearchOperatorsAsync(client, selected_field_id).GetAwaiter().GetResult();
                        var search_operator_names = search_operators.Select(x => x.Label).ToArray(); ;

                        if (e.Context.GetService<IFormTools>().ShowChooseFromListForm("Select a Field Comparison",
                            "Field Comparisons", search_operator_names, (IEnumerable<int>)null, false, out var selected_indexes_2, null, e.Context.OwnerWindowHandle)
                            == ActionResult.OK)
                        {
                            // The operator's label is stored, taken from the same array that was
                            // shown in the list.
                            e.NewValue = search_operator_names[selected_indexes_2.First()];
                        }
                        else
                            e.Cancel = true;
                        break;

                        
                }
                
            }

        } 
        catch (Exception ex)
        {
            e.Context.Logger.LogWarning(ex, ex.ToString());
            e.Context.LogUserErrorMessage("OnBrowseSetting Ex: " + ex.Message);
            // Any exception cancels the browse after being logged, so the setting keeps its old
            // value.
            e.Cancel = true;
        }

        
    }


    

    /// <summary>
    /// Looks up the object type by name and lists the field definitions applicable to its id,
    /// sorted by name. It then gathers every page the enumeration yields into one list, which is
    /// empty when no fields come back.
    /// </summary>
    static private async Task<IList<ObjectiveEcmApi.Models.Responses.ResponseFieldDefinition>> GetObjectTypeFields(ObjectiveEcmApi.EcmHttpClient client, string object_type_name)
    {
        var repo = new TypeDefinitionRepository(client);
        var doc_type = await repo.GetDefinitionByName(object_type_name).ConfigureAwait(false);

        var options = new ListFieldDefinitionsOptions()
        {
            ApplicableTo = new[] { doc_type.Id },
            SortBy = nameof(ObjectiveEcmApi.Models.Responses.ResponseFieldDefinition.Name)
        };

        var results = client.FieldDefinitions(options, 100);

        List<ObjectiveEcmApi.Models.Responses.ResponseFieldDefinition> field_definitions = new();
        await foreach (var page in results.ConfigureAwait(false))
        {
            field_definitions.AddRange(page.Content);
        }

        return field_definitions;
    }

    /// <summary>
    /// Loads the field, takes its definition's id as the type whose search operators are listed,
    /// and gathers every page of operators sorted by label into one list.
    /// </summary>
    private async Task<IList<ObjectiveEcmApi.Models.Operator>> GetFieldSearchOperatorsAsync(ObjectiveEcmApi.EcmHttpClient client, string field_id)
    {
        var search_options = new ObjectiveEcmApi.Models.Options.ExpandOptions()
        {
            Expand = ["definition"]
        };

        // The definition expansion is requested because the next step reads
        // field_result.Definition.Id.
        var field_result = await client.GetFieldsByIdAsync(field_id, search_options).ConfigureAwait(false);

        var type_id = field_result.Definition.Id;

        var options = new ListSearchOperatorsOptions()
        {
            TypeId = type_id,
            SortBy = nameof(ObjectiveEcmApi.Models.Operator.Label)
        };

        var results = client.ListSearchOperators(options, 200);

        List<ObjectiveEcmApi.Models.Operator> search_operators = new();
        await foreach (var page in results.ConfigureAwait(false))
        {
            search_operators.AddRange(page.Content);
        }

        return search_operators;


    }


    /// <summary>
    /// Builds the search settings from the action's settings, replacing placeholders in every text
    /// value except the position, which is read as stored. Object types are split on the delimiter
    /// with empty entries dropped, so "Report,,Memo," yields two types.
    /// </summary>
    private static ObjectSearchSettings LoadSettings(IContext context, ISettings action_settings)
    {
        // Load the Window Position
        WindowPosition form_position = new();
        // An empty position keeps the default WindowPosition instead of parsing an empty string.
        if (!string.IsNullOrEmpty(action_settings[POSITION_ID].Value))
            form_position.ReadFromString(action_settings[POSITION_ID].Value);

        // Load the rest of the parameters
        var search_settings = new ObjectSearchSettings()
        {
            FormPosition = form_position,
            SearchableObjectTypes = context.ReplacePlaceholders(action_settings[SEARCH_OBJECT_TYPES_ID].Value)?.Split(new string[] { LIST_SETTING_DELIMITER }, StringSplitOptions.RemoveEmptyEntries),
            DefaultSearchField = context.ReplacePlaceholders(action_settings[DEFAULT_SEARCH_FIELD_ID].Value),
            DefaultSearchOperator = context.ReplacePlaceholders(action_settings[DEFAULT_SEARCH_OPERATOR_ID].Value),
            DefaultSearchValue = context.ReplacePlaceholders(action_settings[DEFAULT_SEARCH_VALUE_ID].Value),
            AllowMultiSelect = action_settings[ALLOW_MULTI_SELECT_ID].Checked
        };

        return search_settings;
    }

    /// <summary>
    /// Writes back only the window position, so the next browse reopens the form where it was last
    /// placed. The other settings stay as configured.
    /// </summary>
    private static void SaveSettings(ObjectSearchSettings search_settings, ISettings action_settings)
    {
        action_settings[POSITION_ID].Value = search_settings.FormPosition.WriteToString();
    }
}
