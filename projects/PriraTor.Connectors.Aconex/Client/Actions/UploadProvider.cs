/*
 * Registers and supersedes documents in an Aconex project as an upload action. It also describes
 * the upload fields a user fills in and offers pick lists for their values. The Project ID field
 * must be filled first, because browsing values, discovering custom fields and uploading all fetch
 * that project's registration schema. Each of these actions builds its own HTTP client through the
 * connector and fetches the schema again on every call. An upload maps the built-in fields and
 * converts the custom fields. It then searches for a document to supersede if asked to. Finally it
 * registers or supersedes the document and stores the returned id as a document reference.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Client.Actions.Upload;
using PriraTor.Connectors.Sdk.UI;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Shared.Core;
using PriraTor.Connectors.Aconex.Http;
using PriraTor.Connectors.Aconex.Library;
using PriraTor.Connectors.Aconex.Library.Schema;
using Microsoft.Extensions.Logging;


namespace PriraTor.Connectors.Aconex.Client.Actions
{
	/// <summary>
	/// Keeps no state besides the connector, so its methods can be called in any order apart from
	/// needing a Project ID value.
	/// </summary>
	internal class UploadProvider : IUploadDocument
	{
		/// <summary>
		/// Used only to build an AconexHttpClient from the connection settings at the start of each
		/// action.
		/// </summary>
		private readonly Connector _connector;

		public UploadProvider(Connector connector)
		{
			_connector = connector;
		}

		#region IUploadDocument Interface Members
		
		/// <summary>
		/// Key of the checkbox setting, read back in UploadDocument through
		/// upload_settings[...].Checked to set HasFile.
		/// </summary>
		private const string ATTACH_FILE_DOCUMENT_PARAM_ID = "AttachFileToDocument";
		/// <summary>
		/// These names are both the keys used to read BuiltinFields and the labels matched in the
		/// switch statements, so a rename must stay consistent across both.
		/// </summary>
		private const string PROJECT_ID_FIELD_NAME = "Project ID";
		private const string SUPERSEDE_DOCUMENT_FIELD_NAME = "Supersede Document";
		private const string DOCUMENT_NUMBER_FIELD_NAME = "Document Number";
		private const string DOCUMENT_TYPE_FIELD_NAME = "Document Type";
		private const string REVISION_FIELD_NAME = "Revision";
		private const string AUTO_SUPERSEDE_DOCUMENTS = "Auto Supersede Documents";
		private const string BOOLEAN_FIELD_TYPE = "Boolean";
		private const string DATE_FIELD_TYPE = "Date";
		private const string DOUBLE_FIELD_TYPE = "Double";
		private const string INTEGER_FIELD_TYPE = "Integer";
		private const string LONG_FIELD_TYPE = "Long";
		private const string STRING_FIELD_TYPE = "String";


		/// <summary>
		/// One-element type lists that pin each built-in field to a single type.
		/// </summary>
		private static readonly string[] STRING_FIELD_TYPES = {STRING_FIELD_TYPE};
		private static readonly string[] BOOLEAN_FIELD_TYPES = {BOOLEAN_FIELD_TYPE};

		/// <summary>
		/// Every type a user may give an arbitrary or schema-derived custom field;
		/// AppendDocumentFieldValue has a conversion case for each.
		/// </summary>
		private static readonly string[] FIELD_TYPES =
		{
			STRING_FIELD_TYPE,
			BOOLEAN_FIELD_TYPE,
			DATE_FIELD_TYPE,
			DOUBLE_FIELD_TYPE,
			INTEGER_FIELD_TYPE,
			LONG_FIELD_TYPE
		};

		/// <summary>
		/// There are some fields in the schema that are considered 'built in' and don't need to be supplied in
		/// the custom fields
		/// </summary>
		private static readonly string[] RESERVED_SCHEMA_FIELDS =
		{
			"DocumentNumber",
			"DocumentTypeId",
			"Revision",
			"HasFile"
		};

		/// <summary>
		/// Adds one checkbox, which UploadDocument later reads to decide whether the file at
		/// document_path is sent.
		/// </summary>
		public bool SettingDefinitions(IContext context, ISettings upload_settings)
		{
			upload_settings.AddCheckBoxSetting(ATTACH_FILE_DOCUMENT_PARAM_ID, "Attach File To Document", "Uncheck this option to register a document in Aconex without attaching the upload file.", "true", "false", true, "", "");

			return true;
		}

		public ActionResult GetBuiltinUploadFields(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSetDefinition upload_field_set)
		{
			// Project ID is marked as a batch-level value because every schema lookup for the
			// batch depends on it.
			upload_field_set.AddField(PROJECT_ID_FIELD_NAME, "", true, STRING_FIELD_TYPES, STRING_FIELD_TYPE, 0, 0, ValueRequiredTypes.Batch, true);
			upload_field_set.AddField(SUPERSEDE_DOCUMENT_FIELD_NAME, "", false, STRING_FIELD_TYPES, STRING_FIELD_TYPE, 0, 50);
			upload_field_set.AddField(DOCUMENT_NUMBER_FIELD_NAME, "", true, STRING_FIELD_TYPES, STRING_FIELD_TYPE, 0, 50, ValueRequiredTypes.Document);
			upload_field_set.AddField(DOCUMENT_TYPE_FIELD_NAME, "", true, STRING_FIELD_TYPES, STRING_FIELD_TYPE, 0, 0, ValueRequiredTypes.Batch, true);
			upload_field_set.AddField(REVISION_FIELD_NAME, "", true, STRING_FIELD_TYPES, STRING_FIELD_TYPE, 0, 15, ValueRequiredTypes.Batch);
			upload_field_set.AddField(AUTO_SUPERSEDE_DOCUMENTS, "", false, BOOLEAN_FIELD_TYPES, BOOLEAN_FIELD_TYPE);

			// Lets users type field names that were never listed; at upload time those names must
			// still match a schema identifier, or AppendDocumentFieldValue throws.
			upload_field_set.AllowArbitraryFieldNameEntry = true;

			upload_field_set.AvailableFieldTypes = FIELD_TYPES;

			return ActionResult.Success;
		}

		/// <summary>
		/// Picks the browse dialog from the field name: a project list for Project ID, schema
		/// values for Document Type and for any other field, and no dialog (None) for free-text
		/// fields.
		/// </summary>
		public ActionResult BrowseStaticFieldValue(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSet current_field_set, string field_name, ref string field_value)
		{
			try
			{
				if (!_connector.CreateHttpClient(context, connection_settings, out AconexHttpClient http_client))
					return ActionResult.Error;

				// Read before the switch even when browsing Project ID itself; BrowseProjectList
				// ignores it, and BrowseFieldSchemaValues rejects a blank one.
				var project_id = current_field_set.BuiltinFields[PROJECT_ID_FIELD_NAME].Value;

				switch (field_name)
				{
					case PROJECT_ID_FIELD_NAME:
						return BrowseProjectList(context, http_client, field_name, ref field_value);
					case DOCUMENT_TYPE_FIELD_NAME:
						// The Document Type field is backed by the schema field whose identifier
						// is "DocumentTypeId".
						return BrowseFieldSchemaValues(context, http_client, project_id, "DocumentTypeId", ref field_value);
					case DOCUMENT_NUMBER_FIELD_NAME:
					case REVISION_FIELD_NAME:
					case AUTO_SUPERSEDE_DOCUMENTS:
						// Just support free-form text entry
						return ActionResult.None;
					default:
						// Any other field name is taken to be a schema identifier, such as a
						// custom field added by GetCustomUploadFields.
						return BrowseFieldSchemaValues(context, http_client, project_id, field_name, ref field_value);
				}
			}
			catch (Exception ex)
			{
				// Any failure, including HTTP errors, is logged in full and shown to the user, and
				// ends as Error rather than propagating.
				context.Logger.LogWarning(ex, ex.ToString());
				context.LogUserErrorMessage(ex.Message);
				return ActionResult.Error;
			}
		}

		/// <summary>
		/// Turns the project's registration schema into custom field definitions, one per
		/// non-reserved field with a supported data type.
		/// </summary>
		public ActionResult GetCustomUploadFields(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSet current_field_set, ICustomFields custom_fields)
		{
			try
			{
				if (!_connector.CreateHttpClient(context, connection_settings, out AconexHttpClient http_client))
					return ActionResult.Error;

				var project_id = current_field_set.BuiltinFields[PROJECT_ID_FIELD_NAME].Value;
				if (string.IsNullOrWhiteSpace(project_id))
				{
					context.Logger.LogWarning("Project ID is required to lookup document schema");
					context.LogUserErrorMessage("Project ID is required to lookup document schema");
					return ActionResult.Error;
				}

				var schema = http_client.GetRegisterSchema(project_id);

				foreach (var schema_field in schema.EntityCreationSchemaFields)
				{
					// Ignore the reserved fields, they are enumerated seperately
					var is_reserved_field = RESERVED_SCHEMA_FIELDS.Any(f => string.Equals(f, schema_field.Identifier, StringComparison.InvariantCultureIgnoreCase));
					if (is_reserved_field) continue;

					context.Logger.LogInformation($"Processing schema field: Id={schema_field.Identifier}; Title={schema_field.FieldName}; DataType={schema_field.DataType}");

					var field_type_supported = true;

					// The requirement is taken from the first attribute only: MANDATORY means a
					// value is needed per document. An empty Attributes list or a non-EntityField
					// attribute throws, and the outer catch turns that into Error for the whole
					// lookup.
					var required_status = (schema_field.Attributes[0] as EntityField).MandatoryStatus == "MANDATORY" ? ValueRequiredTypes.Document : ValueRequiredTypes.None;
					// Multi-value schema fields carry lookup values, which the upload later
					// validates or turns into ids.
					var is_multivalue_field = schema_field is MultiValueSchemaField;
					var data_type = STRING_FIELD_TYPE;

					// Maps Aconex field types to supported Context field types
					switch (schema_field.DataType)
					{
						case "BOOLEAN":
							data_type = BOOLEAN_FIELD_TYPE;
							break;
						case "DATE":
							data_type = DATE_FIELD_TYPE;
							break;
						case "DOUBLE":
							data_type = DOUBLE_FIELD_TYPE;
							break;
						case "INTEGER":
							data_type = INTEGER_FIELD_TYPE;
							break;
						case "LONG":
							data_type = LONG_FIELD_TYPE;
							break;
						case "STRING":
							data_type = STRING_FIELD_TYPE;
							break;
						default:
							// Unsupported types are logged and the field is skipped; the other
							// fields are still processed.
							context.Logger.LogWarning($"Field data type '{schema_field.DataType}' is not supported");
							field_type_supported = false;
							break;
					}

					// A field already present is left alone, so calling this again keeps existing
					// definitions. New fields allow every type in FIELD_TYPES, with the mapped
					// type as the default.
					if (field_type_supported && !custom_fields.Contains(schema_field.Identifier))
						custom_fields.AddField(schema_field.Identifier, "", false, FIELD_TYPES, data_type, 0, 0, required_status, is_multivalue_field);
				}

				return ActionResult.Success;
			}
			catch (Exception ex)
			{
				context.Logger.LogWarning(ex, ex.ToString());
				context.LogUserErrorMessage($"Get document schema error.\n\n{ex.Message}");
				return ActionResult.Error;
			}
		}

		/// <summary>
		/// Builds a RegisterDocumentFields from the field set, chooses register or supersede, and
		/// records the resulting document id. Any exception is logged and becomes Error.
		/// </summary>
		public ActionResult UploadDocument(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSet upload_field_set, string document_path, string index_file_path, IDocumentReferenceCollection document_references, IDocumentInfo document_info)
		{
			try
			{
				if (!_connector.CreateHttpClient(context, connection_settings, out AconexHttpClient http_client))
					return ActionResult.Error;

				var project_id = upload_field_set.Fields[PROJECT_ID_FIELD_NAME].Value;
				if (string.IsNullOrWhiteSpace(project_id))
				{
					context.Logger.LogWarning("Project ID is required to register a document");
					context.LogUserErrorMessage("Project ID is required to register a document");
					return ActionResult.Error;
				}

				// The progress item spans 0 to 100, matching the percentages reported by the
				// client's UploadProgress event.
				using (var progress = context.ProgressItems.CreateItem("Uploading document to Aconex", "Uploading document", 100))
				{
					try
					{
						// The schema is needed both to turn the Document Type name into an id and
						// to check the custom fields.
						var schema = http_client.GetRegisterSchema(project_id);
						var document = new RegisterDocumentFields();
						// HasFile decides below whether document_path or an empty path is passed
						// to the client.
						document.HasFile = upload_settings[ATTACH_FILE_DOCUMENT_PARAM_ID].Checked;
						string document_to_supersede_id = "";
						bool auto_supersede_documents = false;

						foreach (var upload_field in upload_field_set.BuiltinFields)
						{
							// Empty values are skipped, so the matching document properties keep
							// their defaults.
							if (string.IsNullOrEmpty(upload_field.Value))
								continue;

							context.Logger.LogInformation($"Upload field '{upload_field.Name}' = '{upload_field.Value}'");

							switch (upload_field.Name)
							{
								case PROJECT_ID_FIELD_NAME:
									// Only used to lookup schema fields
									break;
								case SUPERSEDE_DOCUMENT_FIELD_NAME:
									document_to_supersede_id = upload_field.Value;
									break;
								case DOCUMENT_NUMBER_FIELD_NAME:
									document.DocumentNumber = upload_field.Value;
									break;
								case DOCUMENT_TYPE_FIELD_NAME:
									// The user supplies the type's display value, and it is
									// translated to its schema id here. An unknown value throws,
									// which marks the progress item failed and returns Error.
									document.DocumentTypeId = GetIdForSchemaValue(schema, "DocumentTypeId", upload_field.Value);
									break;
								case REVISION_FIELD_NAME:
									document.Revision = upload_field.Value;
									break;
								case AUTO_SUPERSEDE_DOCUMENTS:
									auto_supersede_documents = StringConverter.ConvertToBoolean(upload_field.Value);
									break;
									
							}
						}

						// Append custom fields;
						foreach (var custom_field in upload_field_set.CustomFields)
						{
							if (string.IsNullOrEmpty(custom_field.Value))
								continue;

							context.Logger.LogInformation($"Upload field '{custom_field.Name}' = '{custom_field.Value}'");
							// The user-selected type drives conversion only for fields that are
							// not multi-value.
							AppendDocumentFieldValue(context, document, schema, custom_field.Name, custom_field.Value, custom_field.SelectedType);
						}

						// The handler is attached to this request's client. A report of 42.678
						// becomes the text "42.68%" and a bar position of 42.
						http_client.UploadProgress += (percent_completed) =>
						{
							percent_completed = Math.Round(percent_completed, 2);
							progress.Update($"Uploading document ({percent_completed.ToString("0.00")}%)", (int) Math.Truncate(percent_completed));
						};

						// Check if the document needs to be superseded via the  "Supersede Document" field (doc has the ID of the document to supersede)
						// Otherwise, check if the document needs to be superseded via the "Auto Supersede Documents" field (has to look up for all docs containing the same Document Number)
						RegisterDocumentResult result = null;
						// An explicit Supersede Document id takes priority; the search runs only
						// when none was given and Auto Supersede Documents is true.
						if (string.IsNullOrEmpty(document_to_supersede_id) && auto_supersede_documents)
						{
							// Document numbers holding a space or colon are rejected before any
							// search is sent.
							if (document.DocumentNumber.Contains(" ") || document.DocumentNumber.Contains(":"))
							{
								context.Logger.LogWarning($"API does not support searching for Document Numbers containing spaces or colons");
								context.LogUserErrorMessage($"API does not support searching for Document Numbers containing spaces or colons.");
								return ActionResult.Error;
							}

							// Queries only the document-number field and asks for just the number,
							// revision and title of each hit.
							var search_query = LuceneUtil.FormatPhraseQuery("docno", document.DocumentNumber, true);
							string[] search_fields = { "docno", "revision", "title" };

							context.Logger.LogInformation($"Executing search query '{search_query}'");
							var search_result = http_client.SearchDocuments(project_id, search_query, search_fields);
							context.Logger.LogInformation($"{search_result.SearchResults?.Count ?? 0} document(s) returned");

							if (search_result.SearchResults != null)
							{
								foreach (var existing_document in search_result.SearchResults)
								{
									// The search may return other document numbers, so only
									// case-insensitive exact matches are considered.
									if (!string.Equals(existing_document.DocumentNumber, document.DocumentNumber, StringComparison.CurrentCultureIgnoreCase))
										continue;

									// The first exact match ends the loop either way. If the
									// upload revision compares equal or higher, that document is
									// superseded; otherwise the upload fails without trying later
									// matches.
									context.Logger.LogInformation($"Found existing document with number '{existing_document.DocumentNumber}': DocumentId={existing_document.DocumentId} Revision={existing_document.Revision} Title={existing_document.Title}");

									// API is returning all revisions, ignore anything thats not an exact match
									if (document.CompareRevisionTo(existing_document.Revision) >= 0)
									{
										context.Logger.LogInformation($"Superseding current revision {existing_document.Revision} with {document.Revision}");
										document_to_supersede_id = existing_document.DocumentId;
										break;
									}
									else
									{
										context.Logger.LogWarning($"Cannot supersede existing document, current revision {existing_document.Revision} is greater than upload revision {document.Revision}");
										context.LogUserErrorMessage($"Cannot supersede existing document, current revision {existing_document.Revision} is greater than upload revision {document.Revision}.");
										return ActionResult.Error;
									}
								}
							}
						}

						// With no id found or supplied, a new document is registered; otherwise
						// the found or given document is superseded.
						if (string.IsNullOrEmpty(document_to_supersede_id))
						{
							if (document.HasFile)
							{
								context.Logger.LogInformation("Registering document with file attachment '{0}'", document_path);
								// An empty path is passed when no file is to be attached.
								result = http_client.RegisterDocument(project_id, document, document_path);
							}
							else
							{
								context.Logger.LogInformation("Registering document without file attachment");
								result = http_client.RegisterDocument(project_id, document, "");
							}
						}
						else
						{
							document.ExcludeDocumentNumber = true;	// Can't be specified with superseded documents
							if (document.HasFile)
							{
								context.Logger.LogInformation("Superseding document with file attachment '{0}'", document_path);
								result = http_client.SupersedeDocument(project_id, document_to_supersede_id, document, document_path);
							}
							else
							{
								context.Logger.LogInformation("Superseding document without file attachment");
								result = http_client.SupersedeDocument(project_id, document_to_supersede_id, document, "");
							}
						}

						// Store for later scripts
						document_references.Add("DOCID", "Document Id", result.RegisterDocument, result.RegisterDocument, result.RegisterDocument, DocumentReferenceTypes.StringUnique);
						// Completion is reported only after the reference is stored, so a failure
						// while adding it is reported as a failed upload.
						progress.Complete("Upload document completed");
					}
					catch
					{
						// Closes the progress item as failed before rethrowing, so the outer catch
						// still logs the error and returns Error.
						progress.Complete("Upload document failed");
						throw;
					}
				}

				return ActionResult.Success;
			}
			catch (Exception ex)
			{
				context.Logger.LogWarning(ex, ex.ToString());
				context.LogUserErrorMessage(ex.Message);
				return ActionResult.Error;
			}
		}

		#endregion

		#region Private Members

		/// <summary>
		/// Sorts projects by short name so the index returned by the dialog points back into
		/// sorted_projects. The project's id, not its name, is written to field_value.
		/// </summary>
		private static ActionResult BrowseProjectList(IContext context, AconexHttpClient http_client, string field_name, ref string field_value)
		{
			var projects = http_client.GetProjects();
			var sorted_projects = projects.SearchResults.OrderBy(project => project.ProjectShortName).ToList();
			var project_names = sorted_projects.Select(project => project.ProjectShortName);

			if (context.GetService<IFormTools>().ShowChooseFromListForm(field_name, field_name, project_names, (IEnumerable<int>) null, false, out var indices, "Select an item", context.OwnerWindowHandle) == ActionResult.Success)
			{
				// Only the first index is used; the dialog is opened without multi-select.
				var project = sorted_projects[indices.First()];
				context.Logger.LogInformation($"User select value '{project.ProjectShortName}'");
				field_value = project.ProjectId;
				return ActionResult.Success;
			}

			// A cancelled dialog returns None and leaves field_value unchanged.
			return ActionResult.None;
		}

		/// <summary>
		/// Shows the lookup values of a multi-value schema field. Several values can be picked only
		/// for STRING fields, and they are joined into a single string.
		/// </summary>
		private static ActionResult BrowseFieldSchemaValues(IContext context, AconexHttpClient http_client, string project_id, string field_name, ref string field_value)
		{
			if (string.IsNullOrWhiteSpace(project_id))
			{
				context.Logger.LogWarning("Project ID is required to browse field values");
				context.LogUserErrorMessage("Project ID is required to browse field values");
				return ActionResult.Error;
			}

			var schema = http_client.GetRegisterSchema(project_id);

			// The identifier match here is case-sensitive, unlike the case-insensitive lookups
			// done at upload time.
			var field = schema.EntityCreationSchemaFields.FirstOrDefault(schema_field => string.Equals(schema_field.Identifier, field_name, StringComparison.CurrentCulture));
			if (field == null)
			{
				context.Logger.LogWarning($"Could not find field '{field_name}' in registration schema");
				context.LogUserErrorMessage($"Could not find field '{field_name}' in registration schema");
				return ActionResult.Error;
			}

			if (!(field is MultiValueSchemaField))
			{
				context.Logger.LogWarning($"Field '{field_name}' does not support lookup values");
				context.LogUserErrorMessage($"Field '{field_name}' does not support lookup values");
				return ActionResult.Error;
			}

			var multivalue_field = field as MultiValueSchemaField;

			var schema_values = ((field as MultiValueSchemaField).SchemaValues.Select(i => i.Value));
			var allow_multi_select = multivalue_field.DataType == "STRING";

			if (context.GetService<IFormTools>().ShowChooseFromListForm(field.FieldName, field.FieldName, schema_values, (IEnumerable<string>) null, allow_multi_select, out var selected_values, "Select an item", context.OwnerWindowHandle) == ActionResult.Success)
			{
				context.Logger.LogInformation($"User select value(s) '{string.Join(";", selected_values)}'");
				// For picks "Red" and "Blue" this stores "Red || Blue", which
				// AppendDocumentFieldValue splits back apart with its regex.
				field_value = string.Join(" || ", selected_values);
				return ActionResult.Success;
			}

			return ActionResult.None;
		}

		/// <summary>
		/// Maps a display value of a multi-value schema field to its id, ignoring case, and throws
		/// if the field or value is missing.
		/// </summary>
		private static string GetIdForSchemaValue(RegisterSchema registration_schema, string field_name, string schema_value_string)
		{
			var field = registration_schema.EntityCreationSchemaFields.FirstOrDefault(i => string.Equals(i.Identifier, field_name, StringComparison.CurrentCultureIgnoreCase));
			if (field == null)
				throw new Exception($"Could not find field '{field_name}' in project's registration schema");

			if (!(field is MultiValueSchemaField))
				throw new Exception($"Field '{field_name}' does not have schema values");

			var schema_value = (field as MultiValueSchemaField).SchemaValues.FirstOrDefault(i => string.Equals(i.Value, schema_value_string, StringComparison.CurrentCultureIgnoreCase));
			if (schema_value == null)
				throw new Exception($"Could not find schema value '{schema_value_string}' for field '{field_name}'");

			return schema_value.Id;
		}
		
		/// <summary>
		/// Validates one custom value against the schema and adds it to the document in the form
		/// the API expects; unknown fields or values throw.
		/// </summary>
		private static void AppendDocumentFieldValue(IContext context, RegisterDocumentFields document, RegisterSchema registration_schema, string field_name, string field_value, string data_type)
		{
			var schema_field = registration_schema.EntityCreationSchemaFields
				.FirstOrDefault(i => string.Equals(i.Identifier, field_name, StringComparison.CurrentCultureIgnoreCase));

			if (schema_field == null)
				throw new Exception($"Could not find field '{field_name}' in registration schema");

			// For multi-value fields the user-selected data_type is ignored, and the schema's own
			// DataType decides the handling.
			if (schema_field is MultiValueSchemaField)
			{
				context.Logger.LogInformation("Detected multi-value field, looking up id for value(s)");

				var multivalue_field = schema_field as MultiValueSchemaField;
				// STRING lookups may hold several values and are added as their text. Other
				// lookups must match one value as a whole and are added as its id.
				if (multivalue_field.DataType == "STRING")
				{
					// The pattern allows one optional space on each side of "||", so "Red || Blue"
					// and "Red||Blue" both split into "Red" and "Blue".
					foreach (var current_value in Regex.Split(field_value, " ?\\|\\| ?"))
					{
						var schema_value = multivalue_field.SchemaValues.Any(i => string.Equals(i.Value, current_value, StringComparison.CurrentCultureIgnoreCase));
						if (!schema_value)
							throw new Exception($"Could not find schema value '{current_value}' for field '{field_name}'");
						// Add is called once per value under the same field name, so a
						// multi-valued field adds several entries.
						document.Add(field_name, current_value);
					}
				}
				else
				{
					var schema_value = multivalue_field.SchemaValues.FirstOrDefault(i => string.Equals(i.Value, field_value, StringComparison.CurrentCultureIgnoreCase));
					if (schema_value == null)
						throw new Exception($"Could not find schema value '{field_value}' for field '{field_name}'");
					document.Add(field_name, schema_value.Id);
				}
			}
			else
			{
				// Converts plain fields into wire strings; a type with no case here is passed
				// through unchanged.
				switch (data_type)
				{
					case BOOLEAN_FIELD_TYPE:
						field_value = StringConverter.ConvertToBoolean(field_value) ? "true" : "false";
						break;
					case DATE_FIELD_TYPE:
						var date_value = StringConverter.ConvertToDate(field_value);
						// Sent as a UTC round-trip ISO 8601 string.
						field_value = date_value.ToUniversalTime().ToString("o");
						break;
					case DOUBLE_FIELD_TYPE:
						// Parsed as a decimal and written with the invariant culture, so the
						// decimal separator is always a dot.
						field_value = StringConverter.ConvertToDecimal(field_value).ToString(CultureInfo.InvariantCulture);
						break;
					case LONG_FIELD_TYPE:
						// Parsed with the current culture and group separators allowed, so in
						// en-US "1,234" becomes "1234". Bad input throws a FormatException, which
						// UploadDocument turns into Error.
						field_value = long.Parse(field_value, NumberStyles.Number, CultureInfo.CurrentCulture).ToString();
						break;
					case INTEGER_FIELD_TYPE:
					{
						field_value = StringConverter.ConvertToInteger(field_value).ToString();
						break;
					}
					case STRING_FIELD_TYPE:
						// OK as is
						break;
				}
				
				document.Add(field_name, field_value);
			}
		}

		#endregion
	}
}
