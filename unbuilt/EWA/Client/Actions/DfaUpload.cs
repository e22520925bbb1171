/*
 * Implements an upload action that creates a form on the server for each uploaded document and
 * records the returned token as a document reference. The action also declares a browsable Page Id
 * setting, built-in upload fields, and a custom field schema fetched for the chosen page. Each
 * entry point reads saved settings into DfaUploadOptions, lets non-empty field-set values override
 * them, merges per-field server URL and API key into the connection options, then asks the
 * connector for a client. The page browse windows offer only DFA and RIA page types. Exceptions
 * are logged, shown to the user and turned into Failure or a cancelled browse.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Client.Actions.Upload;
using PriraTor.Connectors.Ewa.Library;
using PriraTor.Connectors.Ewa.UI;
using PriraTor.Connectors.Ewa.Client.Actions.Upload;
using PriraTor.Integrations.UI.BrowseWindow;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.WebApps.Pages.Indexing;
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.Ewa.Client.Actions;

// All Upload actions must implement the following two interfaces
// The action will be detected as an Asynchronous action if it implements IAsyncUploadDocument, otherwise it's a Batched action by default
// IActionProvider tells the SDK which classes are available for use as actions
public class DfaUpload : IAsyncUploadDocument, IActionProvider
{
    /// <summary>
    /// These keys serve as setting ids and as built-in field names, so PAGE_ID reads the same value
    /// from either source.
    /// </summary>
    private const string PAGE_ID = "PageId";
    private const string CAMPAIGN_ID = "CampaignId";
    private const string NOTIFICATION_ADDRESS = "NotificationAddress";
    
    /// <summary>
    /// No client is cached: every entry point builds a new one from this connector with freshly
    /// loaded options.
    /// </summary>
    private readonly Connector _connector;
    
    public DfaUpload(Connector connector)
    {
        _connector = connector;
    }

    /// <summary>
    /// Subscribing to SettingBrowsing is what routes browse clicks on the Page Id setting to
    /// OnBrowseSetting.
    /// </summary>
    public bool SettingDefinitions(IContext context, ISettings upload_settings)
    {
        // add the custom settings for this action
        upload_settings.AddBrowseSetting(PAGE_ID, "Page Id", "Page Id");
        upload_settings.AddBrowseWindowSettings();
        
        upload_settings.SettingBrowsing += OnBrowseSetting;
        return true;
    }

    /// <summary>
    /// PageId holds whatever ItemMonikerString.DeserialiseOrNull returns for the stored serialised
    /// moniker, which is the string that the browse handlers write.
    /// </summary>
    private static DfaUploadOptions LoadUploadOptions(ISettings action_settings)
    {
        return new DfaUploadOptions
        {
            BrowseWindowSettings = action_settings.LoadBrowseWindowSettings(),
            PageId = ItemMonikerString.DeserialiseOrNull(action_settings[PAGE_ID].Value)
        };
    }

    /// <summary>
    /// Acts only on the Page Id setting. If no client can be created, or an exception is thrown,
    /// the browse is cancelled. If no page is picked, e.NewValue is left unassigned.
    /// </summary>
    private void OnBrowseSetting(object sender, SettingBrowsingEventArgs e)
    {
        try
        {
            var connection_options = Connector.LoadConnectionOptions(e.Context, e.ConnectionSettings);

            if (!_connector.CreateClient(e.Context, connection_options, out var client))
            {
                e.Cancel = true;
                return;
            }
            
            var upload_options = LoadUploadOptions(e.ActionSettings);
            
            if (e.CurrentSetting.Id == PAGE_ID)
            {
                var mediator = new EwaBrowseWindowMediator(e.Context.Logger, client, new[] { BrowseTypes.DFA_PAGE, BrowseTypes.RIA_PAGE });
                var page = DialogUtil.ShowBrowseWindow<IndexingPage>(e.Context, mediator, null, upload_options.BrowseWindowSettings);
                
                if (page != null)
                {
                    // The setting stores the serialised id and name together, so LoadUploadOptions
                    // can restore both later.
                    var moniker = new ItemMonikerString { Id = page.Id, Name = page.Name };
                    e.Context.Logger.LogInformation("Item returned = " + moniker.Id);
                    e.NewValue = moniker.Serialise();
                }
            }
        }
        catch (Exception ex)
        {
            e.Context.Logger.LogWarning(ex, ex.ToString());
            e.Context.LogUserErrorMessage("OnBrowseSetting Ex: " + ex.Message);
            e.Cancel = true;
        }
    }

    /// <summary>
    /// ServerUrl and ApiKey default to empty and only override the connection settings when filled.
    /// PageId is read-only, so it is set through browsing. CampaignId and NotificationAddress are
    /// editable by the user.
    /// </summary>
    public ActionResult GetBuiltinUploadFields(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSetDefinition upload_field_set)
    {
        upload_field_set.AvailableFieldTypes = BuiltinFieldTypes.STRING_FIELD_TYPES;
        upload_field_set.AllowArbitraryFieldNameEntry = true;
        
        // Add any additional builtin fields for the action
        upload_field_set.AddField("ServerUrl", "", false, BuiltinFieldTypes.STRING_FIELD_TYPES, "String", isReadOnly: true);
        upload_field_set.AddField("ApiKey", "", false, BuiltinFieldTypes.STRING_FIELD_TYPES, "String", isReadOnly: true);
        
        upload_field_set.AddField(PAGE_ID, null, false, BuiltinFieldTypes.STRING_FIELD_TYPES, "String", isReadOnly: true);
        
        upload_field_set.AddField(CAMPAIGN_ID, null, false, BuiltinFieldTypes.STRING_FIELD_TYPES, "String", isReadOnly: false);
        upload_field_set.AddField(NOTIFICATION_ADDRESS, null, false, BuiltinFieldTypes.STRING_FIELD_TYPES, "String", isReadOnly: false);

        // Hands the prepared field set to the shared helper, which adds its own fields and
        // supplies the result.
        return CustomUploadFields.GetBuiltinUploadFields(upload_field_set);
    }
    
    /// <summary>
    /// Works field by field. For example, if the connection ServerUrl is X and the field is empty,
    /// X is kept. If the field holds Y, Y is used, and ApiKey is handled the same way.
    /// </summary>
    private ConnectionOptions LoadMergedConnectionOptions(IContext context, ISettings connection_settings, IFieldSet upload_field_set)
    {
        var settings = Connector.LoadConnectionOptions(context, connection_settings);
        
        var server_url_field = upload_field_set.BuiltinFields["ServerUrl"].Value;
        var api_key_field = upload_field_set.BuiltinFields["ApiKey"].Value;
        
        // override server-url and api key if non-empty
        return settings with
        {
            ApiKey = !string.IsNullOrEmpty(api_key_field) ? api_key_field : settings.ApiKey,
            ServerUrl = !string.IsNullOrEmpty(server_url_field) ? server_url_field : settings.ServerUrl
        };
    }

    /// <summary>
    /// Returns Success with a serialised page moniker, Unhandled for other fields or when nothing
    /// is picked, and Failure when no client is available or an exception is thrown.
    /// </summary>
    public ActionResult BrowseStaticFieldValue(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSet current_field_set, string field_name, ref string field_value)
    {
        try
        {
            // Built-in fields live on the top-level field set, so nested sets are redirected to
            // their Root.
            var upload_field_set = current_field_set.Root ?? current_field_set;
            
            var connection_options = LoadMergedConnectionOptions(context, connection_settings, upload_field_set);
            
            var upload_options = LoadUploadOptions(upload_settings);

            if (!_connector.CreateClient(context, connection_options, out var client))
            {
                return ActionResult.Failure;
            }
            
            if (field_name == PAGE_ID)
            {
                var mediator = new EwaBrowseWindowMediator(context.Logger, client, new[] { BrowseTypes.DFA_PAGE, BrowseTypes.RIA_PAGE });
                // The current field_value is passed in so the browse window can start from the
                // existing selection.
                var page = DialogUtil.ShowBrowseWindow<IndexingPage>(context, mediator, field_value, upload_options.BrowseWindowSettings);

                if (page != null)
                {
                    var moniker = new ItemMonikerString { Id = page.Id, Name = page.Name };
                    context.Logger.LogInformation("Item returned = " + moniker.Id);
                    
                    field_value = moniker.Serialise();
                    return ActionResult.Success;
                }
            }

            return ActionResult.Unhandled;
        }
        catch (Exception ex)
        {
            context.Logger.LogWarning(ex, ex.ToString());
            context.LogUserErrorMessage("BrowseStaticFieldValue Ex: " + ex.Message);
            return ActionResult.Failure;
        }
    }

    public async Task<ActionResult> GetCustomUploadFieldsAsync(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSet current_field_set, ICustomFields custom_fields, CancellationToken cancellation_token)
    {
        try
        {
            // Root is used so that nested requests still see the ServerUrl, ApiKey and PageId
            // built-in fields.
            var root_field_set = current_field_set.Root ?? current_field_set;
            
            var connection_options = LoadMergedConnectionOptions(context, connection_settings, root_field_set);
            
            if (!_connector.CreateClient(context, connection_options, out var client))
            {
                return ActionResult.Failure;
            }
            
            var upload_options = LoadUploadOptions(upload_settings);
            
            // A page picked in the field set wins over the saved setting. An empty field keeps the
            // setting's PageId.
            var page_field_value = root_field_set.BuiltinFields[PAGE_ID].Value;
            upload_options = upload_options with
            {
                PageId = !string.IsNullOrEmpty(page_field_value) ? ItemMonikerString.DeserialiseOrNull(page_field_value) : upload_options.PageId
            };

            // only get the schema definition for the root request and assume it won't change during the upload (inefficient but not erroneous)
            if (!string.IsNullOrEmpty(upload_options.PageId?.Id) && current_field_set.Parent == null)
            {
                // The schema is only fetched for the top-level request (Parent is null) and only
                // when a page id is known.
                var fieldsResult = await client.GetUploadFieldsAsync(upload_options.PageId.Id).ConfigureAwait(false);

                if (!fieldsResult.Success)
                {
                    // Cancelled requests are not reported to the user, but they are still
                    // converted into the returned result.
                    if (!fieldsResult.Cancelled)
                    {
                        context.LogUserErrorMessage("GetCustomUploadFieldsAsync: " + fieldsResult.ErrorMessage);
                    }
                    
                    return fieldsResult.ToActionResult();
                }

                // Turns the page's upload field schema into entries in custom_fields.
                var fieldsBuilder = new CustomFieldsBuilder(context.Logger);
                    
                fieldsBuilder.Build(fieldsResult.Value, custom_fields);
                
                return ActionResult.Success;
            }

            // Nested field sets, and requests with no page selected, fall through to the SDK's
            // default handling.
            return ActionResult.Unhandled;
        }
        catch (Exception ex)
        {
            context.Logger.LogWarning(ex, ex.ToString());
            context.LogUserErrorMessage("GetCustomUploadFieldsAsync Ex: " + ex.Message);
            return ActionResult.Failure;
        }        
    }

    /// <summary>
    /// Reads metadata from the action fields, resolves page, campaign and notification address,
    /// then creates one form per document. Only the returned token is recorded.
    /// </summary>
    public async Task<ActionResult> UploadDocumentAsync(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSet upload_field_set, string document_path, string index_file_path, IDocumentReferenceCollection document_references, IDocumentInfo document_info, CancellationToken cancellation_token)
    {
        try
        {
            var upload_options = LoadUploadOptions(upload_settings);
            
            var custom_upload_fields = new CustomUploadFields(upload_field_set);
            var metadata = custom_upload_fields.ReadActionFields();
            
            // Uses the same precedence as GetCustomUploadFieldsAsync: a non-empty PageId field
            // overrides the saved setting.
            var page_field_value = upload_field_set.BuiltinFields[PAGE_ID].Value;
            upload_options = upload_options with
            {
                PageId = !string.IsNullOrEmpty(page_field_value) ? ItemMonikerString.DeserialiseOrNull(page_field_value) : upload_options.PageId
            };
            
            // The campaign field holds a serialised Guid moniker. When that gives null, a null
            // campaign id is sent.
            var campaign_id = ItemMonikerGuid.DeserialiseOrNull(
                upload_field_set.BuiltinFields[CAMPAIGN_ID].Value);

            var notification_address = upload_field_set.BuiltinFields[NOTIFICATION_ADDRESS].Value;

            var connection_options = LoadMergedConnectionOptions(context, connection_settings, upload_field_set);
            
            if (!_connector.CreateClient(context, connection_options, out var client))
            {
                return ActionResult.Failure;
            }
            
            // PageId may still be null here, in which case a null page id is passed to the server
            // call.
            var createFormResult = await client.CreateDfaFormAsync(
                upload_options.PageId?.Id,
                metadata,
                campaign_id?.Id,
                notification_address).ConfigureAwait(false);

            if (createFormResult.Success)
            {
                // A null token becomes an empty string, so a reference is always added when the
                // call succeeds.
                var sessionId = createFormResult.Value.Token ?? "";
                context.Logger.LogDebug("Adding Form Id reference: FormToken=" + sessionId);
                // The token is stored under the key FORMTOKEN, with the same value placed in all
                // three value slots.
                document_references.Add("FORMTOKEN", "Form Token", sessionId, sessionId, sessionId, DocumentReferenceTypes.KeyValuePair);
                return ActionResult.Success;
            }

            // As with the schema fetch, cancellation is not shown to the user, but the result
            // still reflects it.
            if (!createFormResult.Cancelled)
            {
                context.LogUserErrorMessage(createFormResult.ErrorMessage);
            }
            
            return createFormResult.ToActionResult();
        }
        catch (Exception ex)
        {
            context.Logger.LogWarning(ex, ex.ToString());
            context.LogUserErrorMessage("UploadDocumentAsync Ex: " + ex.Message);
            return ActionResult.Failure;
        }
    }
}
