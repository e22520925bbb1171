/*
 * Uploads documents to a document management service through a ServiceClient that the connector
 * supplies. GetBuiltinUploadFields declares the fixed upload fields. BrowseStaticFieldValue lets a
 * user pick values for four of those fields through dialogs. GetCustomUploadFieldsAsync adds
 * custom fields taken from the property set named in the Property Set field. UploadDocumentAsync
 * reads the filled built-in and custom fields into an UploadDocumentProperties object, then
 * uploads the file as a new version of a parent document or as a new document in a folder. Each
 * public method gets its own client and disposes it; caught exceptions are logged, shown to the
 * user and returned as ActionResult.Error.
 */
using PriraTor.Connectors.MelriDex.Common;
using PriraTor.Connectors.MelriDex.Library;
using PriraTor.Connectors.MelriDex.UI.Forms;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Client.Actions.Upload;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Shared.Core;
using PriraTor.Connectors.Sdk.UI;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace PriraTor.Connectors.MelriDex.Client.Actions
{
	/// <summary>
	/// Holds no state besides the connector, so all per-call data lives in local variables of each
	/// method.
	/// </summary>
	internal class UploadDocument : IAsyncUploadDocument
	{
		/// <summary>
		/// Names of the built-in upload fields. The same strings are matched in the switch
		/// statements of BrowseStaticFieldValue and UploadDocumentAsync, so changing one changes
		/// which case a field reaches.
		/// </summary>
		private const string FOLDER = "Folder";
		private const string AUTHOR = "Author";
		private const string IMPORTANCE = "Importance";
		private const string DOCUMENT_TYPE = "Document Type";
		private const string PERCENT_COMPLETE = "Percent Complete";
		private const string VERSION_COMMENTS = "Version Comments";
		private const string PROPERTY_SET = "Property Set";
		private const string COMPLETION_DATE = "Completion Date";
		private const string RETENTION_DATE = "Retention Date";
		private const string RETENTION_STATUS = "Retention Status";
		private const string DOCUMENT_NAME = "Document Name";
		private const string DESCRIPTION = "Description";
		private const string UPDATE_INSTRUCTIONS = "Update Instructions";
		private const string DOCUMENT_SOURCE = "Document Source";
		private const string DOCUMENT_LANGUAGE = "Document Language";
		private const string OWNER = "Owner";
		private const string KEYWORDS = "Keywords";
		private const string COMMENTS = "Comments";
		private const string RUN_WORKFLOW = "Run Workflow";
		private const string ALLOW_VERSION_CONTROL = "Allow Version Control";
		private const string PUBLISH = "Publish";
		private const string PARENT_DOCUMENT = "Parent Document";
		private const string PARENT_DOCUMENT_ID = "Parent Document ID";
		private const string ASSOCIATIONS = "Document Associations";
		/// <summary>
		/// Type names offered for fields. A custom field's type from a property set definition is
		/// passed through unchanged instead.
		/// </summary>
		private const string FIELD_TYPE_CHAR = "CHAR";
		private const string FIELD_TYPE_DATE = "DATE";
		private const string FIELD_TYPE_NUMBER = "NUMBER";
		private const string FIELD_TYPE_BOOLEAN = "BOOLEAN";
		/// <summary>
		/// Name of the custom field that carries property set lookup table data.
		/// UploadDocumentAsync recognises it by the text before the first '::' and parses its value
		/// into whole property sets instead of adding a single value.
		/// </summary>
		private const string LOOKUP_DATA_FIELD_NAME = "[Lookup Data]";

		private readonly ConnectorBase _connector;

		/// <summary>
		/// Most fields accept this full type list. The date, number and boolean fields are limited
		/// to one type each through the narrower arrays below.
		/// </summary>
		private readonly string[] FIELD_TYPES = new[] { FIELD_TYPE_BOOLEAN, FIELD_TYPE_CHAR, FIELD_TYPE_DATE, FIELD_TYPE_NUMBER };
		private readonly string[] BOOLEAN_FIELD_TYPES = new[] { FIELD_TYPE_BOOLEAN };
		private readonly string[] DATE_FIELD_TYPES = new[] { FIELD_TYPE_DATE };
		private readonly string[] NUMBER_FIELD_TYPES = new[] { FIELD_TYPE_NUMBER };

		public UploadDocument(ConnectorBase connector)
		{
			// A null connector is rejected here, so later methods can call GetOrCreateClient
			// without a check.
			_connector = connector ?? throw new ArgumentNullException(nameof(connector));
		}

		public bool SettingDefinitions(
			IContext context,
			ISettings setting_definitions)
		{
			// No settings are defined; the settings object is left untouched and success is
			// reported.
			return true;
		}

		public ActionResult GetBuiltinUploadFields(
			IContext context,
			ISettings connection_settings,
			ISettings upload_settings,
			IFieldSetDefinition upload_field_set)
		{
			// The third argument is true only for Folder. The last argument is true for exactly
			// the Folder, Document Type, Property Set and Parent Document fields, which are the
			// four that BrowseStaticFieldValue handles. Folder and Document Name are the only
			// fields marked as requiring a value.
			upload_field_set.AddField(FOLDER, "", true, FIELD_TYPES, FIELD_TYPE_CHAR, 0, 0, ValueRequiredTypes.Yes, true);
			upload_field_set.AddField(DOCUMENT_TYPE, "", false, FIELD_TYPES, FIELD_TYPE_CHAR, 0, 0, ValueRequiredTypes.No, true);
			upload_field_set.AddField(DOCUMENT_NAME, "", false, FIELD_TYPES, FIELD_TYPE_CHAR, 0, 0, ValueRequiredTypes.Yes, false);
			upload_field_set.AddField(RUN_WORKFLOW, "", false, FIELD_TYPES, FIELD_TYPE_CHAR, 0, 0, ValueRequiredTypes.No, false);
			upload_field_set.AddField(PROPERTY_SET, "", false, FIELD_TYPES, FIELD_TYPE_CHAR, 0, 0, ValueRequiredTypes.No, true);
			upload_field_set.AddField(AUTHOR, "", false, FIELD_TYPES, FIELD_TYPE_CHAR, 0, 0, ValueRequiredTypes.No, false);
			upload_field_set.AddField(COMPLETION_DATE, "", false, DATE_FIELD_TYPES, FIELD_TYPE_DATE, 0, 0, ValueRequiredTypes.No, false);
			upload_field_set.AddField(DESCRIPTION, "", false, FIELD_TYPES, FIELD_TYPE_CHAR, 0, 0, ValueRequiredTypes.No, false);
			upload_field_set.AddField(DOCUMENT_LANGUAGE, "", false, FIELD_TYPES, FIELD_TYPE_CHAR, 0, 0, ValueRequiredTypes.No, false);
			upload_field_set.AddField(DOCUMENT_SOURCE, "", false, FIELD_TYPES, FIELD_TYPE_CHAR, 0, 0, ValueRequiredTypes.No, false);
			upload_field_set.AddField(IMPORTANCE, "", false, FIELD_TYPES, FIELD_TYPE_CHAR, 0, 0, ValueRequiredTypes.No, false);
			upload_field_set.AddField(PERCENT_COMPLETE, "", false, NUMBER_FIELD_TYPES, FIELD_TYPE_NUMBER, 0, 0, ValueRequiredTypes.No, false);
			upload_field_set.AddField(RETENTION_DATE, "", false, DATE_FIELD_TYPES, FIELD_TYPE_DATE, 0, 0, ValueRequiredTypes.No, false);
			upload_field_set.AddField(RETENTION_STATUS, "", false, FIELD_TYPES, FIELD_TYPE_CHAR, 0, 0, ValueRequiredTypes.No, false);
			upload_field_set.AddField(UPDATE_INSTRUCTIONS, "", false, FIELD_TYPES, FIELD_TYPE_CHAR, 0, 0, ValueRequiredTypes.No, false);
			upload_field_set.AddField(VERSION_COMMENTS, "", false, FIELD_TYPES, FIELD_TYPE_CHAR, 0, 0, ValueRequiredTypes.No, false);
			upload_field_set.AddField(OWNER, "", false, FIELD_TYPES, FIELD_TYPE_CHAR, 0, 0, ValueRequiredTypes.No, false);
			upload_field_set.AddField(KEYWORDS, "", false, FIELD_TYPES, FIELD_TYPE_CHAR, 0, 0, ValueRequiredTypes.No, false);
			upload_field_set.AddField(COMMENTS, "", false, FIELD_TYPES, FIELD_TYPE_CHAR, 0, 0, ValueRequiredTypes.No, false);
			// The boolean fields are the only built-in ones given 255 for both numeric arguments;
			// all the others pass 0.
			upload_field_set.AddField(ALLOW_VERSION_CONTROL, "", false, BOOLEAN_FIELD_TYPES, FIELD_TYPE_BOOLEAN, 255, 255, ValueRequiredTypes.No, false);
			upload_field_set.AddField(PUBLISH, "", false, BOOLEAN_FIELD_TYPES, FIELD_TYPE_BOOLEAN, 255, 255, ValueRequiredTypes.No, false);
			upload_field_set.AddField(PARENT_DOCUMENT, "", false, FIELD_TYPES, FIELD_TYPE_CHAR, 0, 0, ValueRequiredTypes.No, true);
			upload_field_set.AddField(PARENT_DOCUMENT_ID, "", false, FIELD_TYPES, FIELD_TYPE_CHAR, 0, 0, ValueRequiredTypes.No, false);
			upload_field_set.AddField(ASSOCIATIONS, "", false, FIELD_TYPES, FIELD_TYPE_CHAR, 0, 0, ValueRequiredTypes.No, false);
			// Because arbitrary names are allowed, built-in fields whose names match no case in
			// UploadDocumentAsync reach its default case and are ignored there.
			upload_field_set.AllowArbitraryFieldNameEntry = true;
			upload_field_set.AvailableFieldTypes = FIELD_TYPES;

			return ActionResult.Success;
		}

		public ActionResult BrowseStaticFieldValue(
			IContext context,
			ISettings connection_settings,
			ISettings upload_settings,
			IFieldSet current_field_set,
			string field_name,
			ref string field_value)
		{
			try
			{
				// A non-success state from the connector is returned as it is, before the client
				// is used.
				var (state, client) = _connector.GetOrCreateClient(context, connection_settings);
				if (state != ActionResult.Success)
				{
					return state;
				}

				// The client is disposed when this block exits, including through the early
				// returns inside the switch.
				using (client)
				{
					// The folder value is read up front because the Property Set browser needs the
					// first segment of the upload path to find its property sets.
					var upload_path = current_field_set.BuiltinFields[FOLDER].Value;
					switch (field_name)
					{
						case FOLDER:
							// Only folders can be chosen here, not documents, and browsing starts
							// at the root.
							var folder_options = new ChooseFolderDialogOptions
							{
								CanSelectDocument = false,
								CanSelectFolder = true,
								FilterFileTypes = null,
								RootFolderPath = "",
								ForAssociations = false
							};
							using (var choose_folder = new ChooseFolder_Form(context, client, folder_options))
							{
								// Any result other than OK falls to the break below, so the method
								// returns ActionResult.Cancel and field_value is left unchanged.
								if (choose_folder.ShowDialog() == System.Windows.Forms.DialogResult.OK)
								{
									field_value = choose_folder.SelectedPath;
									return ActionResult.Success;
								}
							}
							break;
						case DOCUMENT_TYPE:
							return BrowseDocumentTypeUploadField(context, client, ref field_value);
						case PROPERTY_SET:
							return BrowseCustomPropertySetUploadField(context, client, upload_path, ref field_value);
						case PARENT_DOCUMENT:
							// Uses the same dialog with the selection rules reversed, so only a
							// document can be picked. Its path becomes the Parent Document value,
							// which UploadDocumentAsync later resolves with GetDocumentAsync.
							var associate_options = new ChooseFolderDialogOptions
							{
								CanSelectDocument = true,
								CanSelectFolder = false,
								FilterFileTypes = null,
								RootFolderPath = "",
								ForAssociations = false
							};
							using (var choose_parent_document = new ChooseFolder_Form(context, client, associate_options))
							{
								if (choose_parent_document.ShowDialog() == System.Windows.Forms.DialogResult.OK)
								{
									field_value = choose_parent_document.SelectedPath;
									return ActionResult.Success;
								}
							}
							break;
						default:
							// Do not extract static field.
							return ActionResult.Cancel;
					}

					return ActionResult.Cancel;
				}
			}
			catch (Exception exception)
			{
				// Exceptions from the client or the dialogs are logged in full, and only their
				// message is shown to the user.
				context.Logger.LogWarning(exception, exception.ToString());
				context.LogUserErrorMessage($"Browse static field value failed. Error = {exception.Message}");

				return ActionResult.Error;
			}
		}

		/// <summary>
		/// Lets the user pick a document type from the server list and stores the choice as a
		/// serialised DocumentTypeSelection holding both the name and the ID. The method blocks on
		/// the async call because C# does not allow ref parameters in async methods.
		/// </summary>
		private static ActionResult BrowseDocumentTypeUploadField(
			IContext context,
			ServiceClient client,
			ref string field_value)
		{
			try
			{
				context.Logger.LogInformation("Getting document types");
				var document_type_result = client.GetDocumentTypesAsync()
					.GetAwaiter()
					.GetResult();
				if (!document_type_result.Success)
				{
					context.LogUserErrorMessage($"Get document types failed. Error = {document_type_result.ErrorMessage}");
					return ActionResult.Error;
				}

				context.Logger.LogInformation("Browsing document types list");
				var document_types = document_type_result.Value;
				// type_list is null when the server returns no list, and it is passed to the list
				// form in that state.
				var type_list = document_types?.Select(i => i.TypeName).ToList();
				string selected_name = type_list?.FirstOrDefault();
				// An existing value is deserialised so that the type chosen earlier is
				// preselected; otherwise the first type in the list is offered.
				if (!string.IsNullOrEmpty(field_value))
				{
					selected_name = DocumentTypeSelection.Deserialise(field_value).TypeName;
				}

				var action_result = context
					.GetService<IFormTools>()
					.ShowChooseFromListForm("Document Types", "Choose an item", type_list, selected_name, out selected_name, null, context.OwnerWindowHandle);
				if (action_result == ActionResult.Success)
				{
					// The match ignores case. If no type matches the returned name, First throws,
					// and the catch below turns that into ActionResult.Error.
					var select_type = document_types.First(i => i.TypeName.Equals(selected_name, StringComparison.InvariantCultureIgnoreCase));

					var doc_type = new DocumentTypeSelection
					{
						TypeName = select_type.TypeName,
						TypeId = select_type.TypeId
					};
					// UploadDocumentAsync reads this value by splitting it on '::' and parsing the
					// second part as the integer DocumentTypeID.
					field_value = doc_type.Serialise();
					return ActionResult.Success;
				}

				// Cancel, or any other non-success result from the list form, is passed back and
				// field_value is not changed.
				return action_result;
			}
			catch (Exception exception)
			{
				context.Logger.LogWarning(exception, exception.ToString());
				context.LogUserErrorMessage($"Browse document types failed. Error = {exception.Message}");

				return ActionResult.Error;
			}
		}

		/// <summary>
		/// Property sets are looked up by the first segment of the upload folder path, so the
		/// Folder field must be filled before this browser can work. The call blocks for the same
		/// ref-parameter reason as above.
		/// </summary>
		private static ActionResult BrowseCustomPropertySetUploadField(
			IContext context,
			ServiceClient client,
			string upload_path,
			ref string field_value)
		{
			try
			{
				string top_folder = "";
				if (!string.IsNullOrEmpty(upload_path))
				{
					// Example: '/Sales/Invoices/' is trimmed to 'Sales/Invoices' and split on
					// either kind of slash, giving 'Sales'. A path made only of slashes trims to
					// an empty string, which gives an empty top folder and the error below.
					upload_path = upload_path.Trim('\\', '/');
					top_folder = upload_path.Split('\\', '/')[0];
				}
				if (string.IsNullOrEmpty(top_folder))
				{
					context.LogUserErrorMessage("A valid upload path is required to retrieve property sets");
					return ActionResult.Error;
				}

				var property_set_result = client.GetPropertySetDefinitionsAsync(top_folder)
					.GetAwaiter()
					.GetResult();
				if (!property_set_result.Success)
				{
					context.LogUserErrorMessage($"Get property sets failed. Error = {property_set_result.ErrorMessage}");
					return ActionResult.Error;
				}
				var property_sets = property_set_result.Value;
				var list = property_sets?.Select(property_set => property_set.Name).ToList();

				// The current value is both the preselected item and the out target, so the chosen
				// name replaces it. Only the name is stored, and GetCustomUploadFieldsAsync later
				// passes that name to GetPropertySetDefinitionAsync.
				return context
					.GetService<IFormTools>()
					.ShowChooseFromListForm("Property Sets", "Choose an item", list, field_value, out field_value, null, context.OwnerWindowHandle);
			}
			catch (Exception exception)
			{
				context.Logger.LogWarning(exception, exception.ToString());
				context.LogUserErrorMessage($"Browse property sets failed. Error = {exception.Message}");

				return ActionResult.Error;
			}
		}

		/// <summary>
		/// Adds one custom field for each field of the property set named in the Property Set
		/// built-in field, plus one lookup data field. Each is named as 'name::set::0'.
		/// </summary>
		public async Task<ActionResult> GetCustomUploadFieldsAsync(
			IContext context,
			ISettings connection_settings,
			ISettings upload_settings,
			IFieldSet current_field_set,
			ICustomFields custom_fields,
			CancellationToken cancellation_token)
		{
			try
			{
				var (state, client) = _connector.GetOrCreateClient(context, connection_settings);
				if (state != ActionResult.Success)
				{
					return state;
				}

				using (client)
				{
					var property_set_name = current_field_set.BuiltinFields[PROPERTY_SET].Value;
					// Without a property set name there is nothing to fetch, so this is reported
					// as an error rather than returned as an empty success.
					if (string.IsNullOrEmpty(property_set_name))
					{
						context.LogUserErrorMessage($"A valid property set is required to auto populate upload fields.");
						return ActionResult.Error;
					}

					var property_set_result = await client.GetPropertySetDefinitionAsync(property_set_name)
						.ConfigureAwait(false);
					if (!property_set_result.Success)
					{
						context.LogUserErrorMessage($"Get property set definition failed. Error = {property_set_result.ErrorMessage}");
						return ActionResult.Error;
					}
					var property_set = property_set_result.Value;

					// Add Meldabex property set lookup table data field.
					var lookup_data_name = $"{LOOKUP_DATA_FIELD_NAME}::{property_set_name}::0";
					// The Contains checks keep repeated calls from adding a name that is already
					// in the set.
					if (!custom_fields.Contains(lookup_data_name))
					{
						custom_fields.AddField(lookup_data_name, "", false, FIELD_TYPES,
							FIELD_TYPE_CHAR, 0, 0, ValueRequiredTypes.No, false);
					}

					foreach (var prop_field in property_set.Fields)
					{
						// Example: a field 'Client' in set 'Contracts' becomes
						// 'Client::Contracts::0'. UploadDocumentAsync later splits this name on
						// '::'.
						var field_name = $"{prop_field.FieldName}::{property_set_name}::0";
						if (!custom_fields.Contains(field_name))
						{
							var required = prop_field.Required ? ValueRequiredTypes.Yes : ValueRequiredTypes.No;
							// The definition's DataType becomes the default type and DataLength
							// fills both numeric arguments, while all the general types stay
							// selectable. Required maps to ValueRequiredTypes.Yes or No.
							custom_fields.AddField(field_name, "", false, FIELD_TYPES,
								prop_field.DataType, prop_field.DataLength, prop_field.DataLength, required,
								false);
						}
					}

					return ActionResult.Success;
				}
			}
			catch (Exception exception)
			{
				context.Logger.LogWarning(exception, exception.ToString());
				context.LogUserErrorMessage($"Browse static field value failed. Error = {exception.Message}");

				return ActionResult.Error;
			}
		}

		/// <summary>
		/// Builds the upload properties from all non-empty fields, then uploads. A resolved parent
		/// document takes precedence: the file becomes its new version and the folder is ignored.
		/// Otherwise a folder path produces a new document, and if neither is given the call fails.
		/// </summary>
		public async Task<ActionResult> UploadDocumentAsync(
					IContext context,
					ISettings connection_settings,
					ISettings upload_settings,
					IFieldSet upload_field_set,
					string document_path,
					string index_file_path,
					IDocumentReferenceCollection document_references,
					IDocumentInfo document_info,
					CancellationToken cancellation_token)
		{
			try
			{
				var (state, client) = _connector.GetOrCreateClient(context, connection_settings);
				if (state != ActionResult.Success)
				{
					return state;
				}

				using (client)
				{
					var upload_properties = new UploadDocumentProperties();
					var server_folder_path = "";
					var field_builder = new FieldValuesBuilder();
					// Stays null unless Parent Document ID or Parent Document is filled. If both
					// are filled, the one enumerated later overwrites the other.
					DocumentInfo parent_document = null;
					// Used only when a new document is uploaded; a new version of a parent ignores
					// it.
					bool allow_version_control = false;
					// Default publishing applies unless the Publish field has a value.
					upload_properties.Publish = PublishingMode.Default;

					foreach (var builtin_field in upload_field_set.BuiltinFields)
					{
						// Ignore empty field values
						if (string.IsNullOrEmpty(builtin_field.Value))
						{
							continue;
						}

						context.Logger.LogInformation($"Setting '{builtin_field.Name}' = '{builtin_field.Value}'");

						switch (builtin_field.Name)
						{
							case DOCUMENT_TYPE:
								// A value starting with 'generic', in any case, leaves
								// DocumentTypeID unset, and continue moves on to the next field.
								// Any other value needs an integer after the first '::'; otherwise
								// the indexing or int.Parse throws and the whole upload returns
								// Error.
								if (builtin_field.Value
									.StartsWith("generic", StringComparison.CurrentCultureIgnoreCase))
								{
									continue;
								}
								var document_type_id = builtin_field.Value.Split(new[] { "::" }, StringSplitOptions.None)[1];
								upload_properties.DocumentTypeID = int.Parse(document_type_id);
								break;
							case FOLDER:
								server_folder_path = builtin_field.Value;
								break;
							case VERSION_COMMENTS:
								upload_properties.VersionComments = builtin_field.Value;
								break;
							case DOCUMENT_NAME:
								upload_properties.DocumentName = builtin_field.Value;
								break;
							case AUTHOR:
								upload_properties.Author = builtin_field.Value;
								break;
							case DESCRIPTION:
								upload_properties.Description = builtin_field.Value;
								break;
							case UPDATE_INSTRUCTIONS:
								upload_properties.UpdateInstructions = builtin_field.Value;
								break;
							case DOCUMENT_SOURCE:
								upload_properties.Source = builtin_field.Value;
								break;
							case DOCUMENT_LANGUAGE:
								upload_properties.Language = builtin_field.Value;
								break;
							case IMPORTANCE:
								// Importance, Percent Complete and the two dates are parsed
								// strictly. Text that does not parse throws and ends the upload
								// through the catch below. DateTime.Parse uses the current
								// culture.
								upload_properties.Importance = Int16.Parse(builtin_field.Value);
								break;
							case PERCENT_COMPLETE:
								upload_properties.PercentComplete = Int32.Parse(builtin_field.Value);
								break;
							case COMPLETION_DATE:
								upload_properties.CompletionDate = DateTime.Parse(builtin_field.Value);
								break;
							case RETENTION_STATUS:
								// Either the label or its digit is accepted, matched exactly and
								// with case. Any other value leaves RetentionStatus unset and
								// raises no error.
								switch(builtin_field.Value)
								{
									case "no retention":
									case "0":
										upload_properties.RetentionStatus = Constants.IX_DOCUMENT_RETENTION_NONE;
										break;
									case "forever":
									case "1":
										upload_properties.RetentionStatus = Constants.IX_DOCUMENT_RETENTION_FOREVER;
										break;
									case "until the specified date":
									case "2":
										upload_properties.RetentionStatus = Constants.IX_DOCUMENT_RETENTION_SPECIFIED;
										break;
								}
								break;
							case RETENTION_DATE:
								upload_properties.RetentionDate = DateTime.Parse(builtin_field.Value);
								break;
							case OWNER:
								upload_properties.Owner = builtin_field.Value;
								break;
							case KEYWORDS:
								upload_properties.Keywords = builtin_field.Value;
								break;
							case COMMENTS:
								upload_properties.Comments = builtin_field.Value;
								break;
							case RUN_WORKFLOW:
								// The field holds serialised workflow start settings, which are
								// turned back into an object here.
								upload_properties.StartWorkflow = FlowStartPropertiesSerialiser
									.Deserialise(builtin_field.Value);
								break;
							case ALLOW_VERSION_CONTROL:
								allow_version_control = StringConverter.ConvertToBoolean(builtin_field.Value);
								break;
							case PUBLISH:
								// An empty Publish value never reaches this line, so the Default
								// set above stays in that case. Any filled value chooses Publish
								// or NoPublish.
								upload_properties.Publish = StringConverter.ConvertToBoolean(builtin_field.Value) ? PublishingMode.Publish : PublishingMode.NoPublish;
								break;
							case ASSOCIATIONS:
								upload_properties.DocumentAssociations = AssociateDocumentSerialiser.DeserialiseMany(builtin_field.Value);
								break;
							case PARENT_DOCUMENT_ID:
								// A non-numeric ID stops the upload before any server call is
								// made.
								if (!Int32.TryParse(builtin_field.Value, out int document_id))
								{
									context.Logger.LogWarning($"Parent document id '{builtin_field.Value}' is not valid number.");
									context.LogUserErrorMessage($"Parent document id '{builtin_field.Value}' is not valid number.");
									return ActionResult.Error;
								}

								context.Logger.LogInformation($"Getting parent document by id '{document_id}'");
								// A failed lookup stops the upload, so a parent that was asked for
								// but not found never turns into a new document in the folder.
								var document_result = await client.GetDocumentByIdAsync(document_id)
									.ConfigureAwait(false);
								if (!document_result.Success)
								{
									context.Logger.LogWarning($"Get parent document failed. Error = {document_result.ErrorMessage}");
									context.LogUserErrorMessage($"Get parent document failed. Error = {document_result.ErrorMessage}");
									return ActionResult.Error;
								}
								parent_document = document_result.Value;
								break;
							case PARENT_DOCUMENT:
								context.Logger.LogInformation($"Getting parent document by path '{builtin_field.Value}'");
								// Resolves the path chosen in the Parent Document browser into a
								// document.
								var document_result2 = await client.GetDocumentAsync(builtin_field.Value)
									.ConfigureAwait(false);
								if (!document_result2.Success)
								{
									context.Logger.LogWarning($"Get parent document failed. Error = {document_result2.ErrorMessage}");
									context.LogUserErrorMessage($"Get parent document failed. Error = {document_result2.ErrorMessage}");
									return ActionResult.Error;
								}
								parent_document = document_result2.Value;
								break;
							default:
								break;
						}
					}

					foreach (var custom_field in upload_field_set.CustomFields)
					{
						// Ignore empty field values
						if (string.IsNullOrEmpty(custom_field.Value))
						{
							continue;
						}

						context.Logger.LogInformation($"Setting '{custom_field.Name}' = '{custom_field.Value}'");
						// The text after the first '::' is used as field_name and the text before
						// it as set_name. A name without '::' makes the index throw and fails the
						// upload.
						var field_name = custom_field.Name.Split(new[] { "::" }, StringSplitOptions.None)[1];
						var set_name = custom_field.Name.Split(new[] { "::" }, StringSplitOptions.None)[0];

						// When the helper reports a version, its bracketed number is removed from
						// the name. For example, if it returns 2 for 'Contracts (2)', the name
						// becomes 'Contracts'. The version is passed to AddPropertySetField in
						// either case.
						if (UploadDocumentHelper.TryExtractVersionFromPropertySetName(context.Logger, field_name, out int version))
						{
							field_name = field_name.Replace($"({version})", "").Trim();
						}

						// If the custom field is set to '[Lookup Data]', process the linked table fields.
						if (set_name.Equals(LOOKUP_DATA_FIELD_NAME, StringComparison.CurrentCultureIgnoreCase))
						{
							// For a lookup data field such as '[Lookup Data]::Contracts::0',
							// field_name holds 'Contracts', and the value is parsed into whole
							// property sets that are appended to the builder.
							var property_sets = UploadDocumentHelper.ParsePropertySetLookupData(context.Logger, field_name, custom_field.Value);
							field_builder.PropertySets.AddRange(property_sets);
							continue;
						}

						// Keywords need to be split into an array so that they are
						// added as multiple keywords and not just a single one.
						if (field_name == "NAPIER_KEYWORDS")
						{
							// Example: 'red, blue ,green' adds the three values 'red', 'blue' and
							// 'green' under the same field name.
							var keywords = custom_field.Value.Split(',');
							foreach (var keyword in keywords)
							{
								field_builder.AddPropertySetField(field_name, version, set_name, keyword.Trim());
							}
							continue;
						}

						field_builder.AddPropertySetField(field_name, version, set_name, custom_field.Value);
					}

					// The lookup data sets and the field values collected above go into one list,
					// which is assigned once after all custom fields are read.
					upload_properties.PropertySets = field_builder.PropertySets;

					ClientResult upload_result;
					if (parent_document != null)
					{
						// document_references is passed to both upload helpers, but
						// allow_version_control goes only to the new document path.
						upload_result = await UploadDocumentHelper.UploadNewVersion(context.Logger, client, document_path, parent_document, upload_properties, document_references)
							.ConfigureAwait(false);
						if (upload_result.Success)
						{
							return ActionResult.Success;
						}

						// The helper's error message is shown to the user unchanged.
						context.LogUserErrorMessage(upload_result.ErrorMessage);
						return ActionResult.Error;
					}

					if (!string.IsNullOrEmpty(server_folder_path))
					{
						upload_result = await UploadDocumentHelper.UploadNewDocument(context.Logger, client, document_path, server_folder_path, upload_properties, allow_version_control, document_references)
							.ConfigureAwait(false);
						if (upload_result.Success)
						{
							return ActionResult.Success;
						}

						context.LogUserErrorMessage(upload_result.ErrorMessage);
						return ActionResult.Error;
					}

					// Reached when Folder was empty and no parent document was given.
					context.Logger.LogWarning($"A valid folder path or parent document is required for upload.");
					context.LogUserErrorMessage($"A valid folder path or parent document is required for upload.");
					return ActionResult.Error;
				}
			}
			catch (Exception exception)
			{
				// Parse errors, split index errors and client exceptions from anywhere above all
				// end here as ActionResult.Error.
				context.Logger.LogWarning(exception, exception.ToString());
				context.LogUserErrorMessage($"Upload document failed. Error = {exception.Message}");

				return ActionResult.Error;
			}
		}
	}
}
