/*
 * Runs the upload action for a document register: it adds one upload setting, declares the fixed
 * upload fields, turns the project's registration schema into custom fields, and then registers a
 * document or supersedes an existing one. The two schema-reading methods each build their own HTTP
 * client through the connector and read Project ID from the builtin fields before fetching the
 * schema, so that field must be filled in first. During an upload, builtin values go straight onto
 * a RegisterDocumentFields object. GetIdForSchemaValue turns the Document Type name into a schema
 * id, and AppendDocumentFieldValue checks and converts each custom field against the same schema.
 * If auto-supersede is on and no target was given, a search by document number picks the document
 * to supersede. In these two methods exceptions are caught, logged and returned as error results.
 */
using System;
using System.Linq;
using PriraTor.Connectors.Aconex.Library;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.Service;
using PriraTor.Connectors.Sdk.Service.Actions;
using PriraTor.Connectors.Sdk.Service.Actions.Upload;
using PriraTor.Connectors.Sdk.Service.Authorisation;
using PriraTor.Connectors.Shared.Core;
using System.Text.RegularExpressions;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;
using PriraTor.Connectors.Aconex.Library.Schema;
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.Aconex.Service.Actions
{
  /// <summary>
  /// Holds no state but the connector, so every call works only from its own arguments and the
  /// schema it fetches.
  /// </summary>
  internal class UploadDocumentProvider : IUpload
  {
    /// <summary>
    /// The same id is used to define the checkbox and to read it back into document.HasFile, so the
    /// two uses must stay equal.
    /// </summary>
    private const string ATTACH_FILE_DOCUMENT_PARAM_ID = "AttachFileToDocument";

    /// <summary>
    /// These names are both the field names shown to users and the case labels that
    /// UploadDocumentAsync switches on, so renaming one changes which branch handles that field.
    /// </summary>
    private const string PROJECT_ID_FIELD_NAME = "Project ID";
    private const string SUPERSEDE_DOCUMENT_FIELD_NAME = "Supersede Document";
    private const string DOCUMENT_NUMBER_FIELD_NAME = "Document Number";
    private const string DOCUMENT_TYPE_FIELD_NAME = "Document Type";
    private const string REVISION_FIELD_NAME = "Revision";
    private const string AUTO_SUPERSEDE_DOCUMENTS = "Auto Supersede Documents";

    /// <summary>
    /// FIELD_TYPES is offered for custom and arbitrary fields, and its entries match the
    /// *_FIELD_TYPE constants that AppendDocumentFieldValue switches on.
    /// </summary>
    private static readonly string[] STRING_FIELD_TYPES = {"String"};
    private static readonly string[] BOOLEAN_FIELD_TYPES = {"Boolean"};
    private static readonly string[] FIELD_TYPES = {"String", "Boolean", "Date", "Double", "Integer", "Long"};

    private const string BOOLEAN_FIELD_TYPE = "Boolean";
    private const string DATE_FIELD_TYPE = "Date";
    private const string DOUBLE_FIELD_TYPE = "Double";
    private const string INTEGER_FIELD_TYPE = "Integer";
    private const string LONG_FIELD_TYPE = "Long";
    private const string STRING_FIELD_TYPE = "String";

    /// <summary>
    /// Schema identifiers already filled from builtin fields; GetCustomUploadFieldsAsync skips
    /// them, ignoring case, so they are not offered a second time as custom fields.
    /// </summary>
    private static readonly string[] RESERVED_SCHEMA_FIELDS = {
                                                                "DocumentNumber",
                                                                "DocumentTypeId",
                                                                "Revision",
                                                                "HasFile"
                                                              };

    private readonly Connector _connector;

    public UploadDocumentProvider(Connector connector)
    {
      _connector = connector;
    }

    /// <summary>
    /// Adds the one checkbox that later decides whether the upload file is sent along with the
    /// registration.
    /// </summary>
    public bool SettingDefinitions(IContext context, ISettings upload_settings)
    {
      upload_settings.AddCheckBoxSetting(ATTACH_FILE_DOCUMENT_PARAM_ID,
                                         "Attach File To Document",
                                         "Uncheck this option to register a document in Aconex without attaching the upload file.",
                                         "true",
                                         "false", true);

      return true;
    }

    public async Task<ActionResult> GetBuiltinUploadFieldsAsync(IContext context,
                                                                ISettings connection_settings,
                                                                ClientAuthorisation client_authorisation,
                                                                ISettings upload_settings,
                                                                IFieldSetDefinition upload_field_set,
                                                                CancellationToken cancellation_token)
    {
      // Project ID, Document Type and Revision are RequiredWithValue, Document Number is Required,
      // and the two supersede fields are NotRequired.
      upload_field_set.AddField(PROJECT_ID_FIELD_NAME,
                                "",
                                true,
                                STRING_FIELD_TYPES,
                                STRING_FIELD_TYPE,
                                0,
                                0,
                                ValueRequiredTypes.RequiredWithValue);
      upload_field_set.AddField(SUPERSEDE_DOCUMENT_FIELD_NAME,
                                "",
                                false,
                                STRING_FIELD_TYPES,
                                STRING_FIELD_TYPE,
                                0,
                                50,
                                ValueRequiredTypes.NotRequired);
      upload_field_set.AddField(DOCUMENT_NUMBER_FIELD_NAME,
                                "",
                                true,
                                STRING_FIELD_TYPES,
                                STRING_FIELD_TYPE,
                                0,
                                50,
                                ValueRequiredTypes.Required);
      upload_field_set.AddField(DOCUMENT_TYPE_FIELD_NAME,
                                "",
                                true,
                                STRING_FIELD_TYPES,
                                STRING_FIELD_TYPE,
                                0,
                                0,
                                ValueRequiredTypes.RequiredWithValue);
      upload_field_set.AddField(REVISION_FIELD_NAME,
                                "",
                                true,
                                STRING_FIELD_TYPES,
                                STRING_FIELD_TYPE,
                                0,
                                15,
                                ValueRequiredTypes.RequiredWithValue);
      upload_field_set.AddField(AUTO_SUPERSEDE_DOCUMENTS,
                                "",
                                false,
                                BOOLEAN_FIELD_TYPES,
                                BOOLEAN_FIELD_TYPE,
                                0,
                                0,
                                ValueRequiredTypes.NotRequired);

      // Lets users map fields under any name, typed from FIELD_TYPES. At upload, a custom field
      // whose name is not a schema identifier makes AppendDocumentFieldValue throw.
      upload_field_set.AllowArbitraryFieldNameEntry = true;
      upload_field_set.AvailableFieldTypes = FIELD_TYPES;

      return new ActionResult(StatusCodes.Success);
    }

    /// <summary>
    /// Fetches the schema for the project named in the current builtin fields and adds one custom
    /// field for each schema field that is not reserved, has a supported data type and is not
    /// already defined.
    /// </summary>
    public async Task<ActionResult> GetCustomUploadFieldsAsync(IContext context,
                                                               ISettings connection_settings,
                                                               ClientAuthorisation client_authorisation,
                                                               ISettings upload_settings,
                                                               IFieldSet current_field_set,
                                                               ICustomFields custom_fields,
                                                               CancellationToken cancellation_token)
    {
      try
      {
        StatusCodes result_status = _connector.CreateHttpClient(context,
                                                                connection_settings,
                                                                out
                                                                  AconexHttpClient aconex_client,
                                                                out string
                                                                  error_message);
        if (result_status != StatusCodes.Success)
          return new ActionResult(result_status, error_message);

        string project_id = current_field_set.BuiltinFields[PROJECT_ID_FIELD_NAME].Value;
        // A blank or whitespace Project ID stops here with an error, before any request is made.
        if (string.IsNullOrWhiteSpace(project_id))
        {
          context.Logger.LogWarning("Project ID is required to lookup document schema");
          return new ActionResult(StatusCodes.Error, "Project ID is required to lookup document schema");
        }

        RegisterSchema registration_schema = aconex_client.GetRegisterSchema(project_id);

        foreach (SchemaFieldBase schema_field in registration_schema.EntityCreationSchemaFields)
        {
          if (RESERVED_SCHEMA_FIELDS.Any(f => string.Equals(f,
                                                            schema_field.Identifier,
                                                            StringComparison.InvariantCultureIgnoreCase)))
            continue;

          context.Logger.LogInformation("Processing schema field: Id="+schema_field.Identifier+"; Title="+schema_field.FieldName+"; DataType="+schema_field.DataType);

          bool add_mapping_field = true;
          // Only the exact, case-sensitive text MANDATORY on the first attribute makes the field
          // Required; any other status gives NotRequired.
          ValueRequiredTypes required_field = (schema_field.Attributes[0] as EntityField).MandatoryStatus == "MANDATORY" ?
                ValueRequiredTypes.Required :
                ValueRequiredTypes.NotRequired;
          string field_type = STRING_FIELD_TYPE;

          // Maps the schema's upper-case data type to a field type name. Any other value is logged
          // and the field is not offered.
          switch (schema_field.DataType)
          {
            case "BOOLEAN":
              field_type = BOOLEAN_FIELD_TYPE;
              break;

            case "DATE":
              field_type = DATE_FIELD_TYPE;
              break;

            case "DOUBLE":
              field_type = DOUBLE_FIELD_TYPE;
              break;

            case "INTEGER":
              field_type = INTEGER_FIELD_TYPE;
              break;

            case "LONG":
              field_type = LONG_FIELD_TYPE;
              break;

            case "STRING":
              field_type = STRING_FIELD_TYPE;
              break;

            default:
              context.Logger.LogWarning("Field data type '" + schema_field.DataType + "' is not supported");
              add_mapping_field = false;
              break;
          }

          // The Contains check stops a repeat call from adding a field twice, and an existing
          // definition keeps its settings. New fields accept every type in FIELD_TYPES, with the
          // schema's type as the default.
          if (add_mapping_field && !custom_fields.Contains(schema_field.Identifier))
          {
            custom_fields.AddField(schema_field.Identifier,
                                   "",
                                   false,
                                   FIELD_TYPES,
                                   field_type,
                                   0,
                                   0,
                                   required_field);
          }
        }

        return new ActionResult(StatusCodes.Success);
      }
      catch (Exception ex)
      {
        // The full exception text goes to the log, while the caller gets only the message,
        // prefixed with the method name.
        context.Logger.LogWarning(ex, ex.ToString());
        return new ActionResult(StatusCodes.Error, "GetCustomUploadFieldsAsync Ex: " + ex.Message);
      }
    }

    /// <summary>
    /// Works in a fixed order: client, Project ID, schema, builtin fields, custom fields, an
    /// optional supersede search, then the register or supersede call, and finally the returned id
    /// is recorded as a reference.
    /// </summary>
    public async Task<ActionResult> UploadDocumentAsync(IContext context,
                                                        ISettings connection_settings,
                                                        ClientAuthorisation client_authorisation,
                                                        ISettings upload_settings,
                                                        IFieldSet upload_field_set,
                                                        string document_path,
                                                        string index_file_path,
                                                        IDocumentReferenceCollection document_references,
                                                        CancellationToken cancellation_token)
      {
      try
      {
        StatusCodes result_status = _connector.CreateHttpClient(context,
                                                                connection_settings,
                                                                out AconexHttpClient aconex_client,
                                                                out string error_message);
        if (result_status != StatusCodes.Success)
          return new ActionResult(result_status, error_message);

        string project_id = upload_field_set.BuiltinFields[PROJECT_ID_FIELD_NAME].Value;
        if (string.IsNullOrWhiteSpace(project_id))
        {
          context.Logger.LogWarning("Project ID is required to register a document");
          return new ActionResult(StatusCodes.Error, "Project ID is required to register a document");
        }

            // The schema is fetched once and shared by the Document Type lookup and every custom
            // field conversion.
            RegisterSchema registration_schema = aconex_client.GetRegisterSchema(project_id);

        RegisterDocumentFields document = new RegisterDocumentFields();
        // HasFile later decides whether document_path or an empty path goes to the register or
        // supersede call.
        document.HasFile = upload_settings[ATTACH_FILE_DOCUMENT_PARAM_ID].Checked;
        string document_to_supersede = "";
        bool auto_supersede = false;

            // Only non-empty values are applied, so an empty builtin value leaves its property
            // unset.
            foreach (ITargetField field in upload_field_set.BuiltinFields)
        {
          if (!string.IsNullOrEmpty(field.Value))
          {
            context.Logger.LogInformation ("Upload field '" + field.Name + "' = '" + field.Value + "'");
            switch (field.Name)
            {
              case PROJECT_ID_FIELD_NAME:
                // This has already been processed above when we looked up the schema
                break;

              case SUPERSEDE_DOCUMENT_FIELD_NAME:
                document_to_supersede = field.Value;
                break;

              case DOCUMENT_NUMBER_FIELD_NAME:
                      document.DocumentNumber = field.Value;
                break;

              case DOCUMENT_TYPE_FIELD_NAME:
                      // The user supplies the type's display value, for example Drawing, and this
                      // stores the Id of the schema value whose Value matches it ignoring case. If
                      // there is no match an exception is thrown and the upload fails.
                      document.DocumentTypeId = GetIdForSchemaValue(registration_schema,
                                                                    "DocumentTypeId",
                                                                    field.Value);
                break;

              case REVISION_FIELD_NAME:
                      document.Revision = field.Value;
                break;

              case (AUTO_SUPERSEDE_DOCUMENTS):
                      auto_supersede = StringConverter.ConvertToBoolean(field.Value);
                      break;
                }
          }
        }

            // Each custom field is converted using the type the user selected for it, not the
            // schema's type.
            foreach (ITargetField field in upload_field_set.CustomFields)
        {
          if (!string.IsNullOrEmpty(field.Value))
          {
                  context.Logger.LogInformation("Upload field '" + field.Name + "' = '" + field.Value + "'");
                  AppendDocumentFieldValue(context,
                                           document,
                                           registration_schema,
                                           field.Name,
                                           field.Value,
                                           field.SelectedType);
                }
        }

        RegisterDocumentResult result = null;

        // The search runs only when no Supersede Document value was given. An explicit value is
        // used directly as the id of the document to supersede.
        if (string.IsNullOrEmpty(document_to_supersede) && auto_supersede)
        {
          // Numbers with a space or a colon are rejected before any search is sent, and nothing is
          // registered.
          if (document.DocumentNumber.Contains(" ") || document.DocumentNumber.Contains(":"))
          {
                  // https://aconex.atlassian.net/servicedesk/customer/portal/1/topic/26b38011-7cf5-489c-aad6-635a27c9ebb5/article/202244138/Handling-spaces-within-a-term
            context.Logger.LogWarning("API does not support searching for Document Numbers containing spaces or colons");
            return new ActionResult(StatusCodes.Error,
                                    "API does not support searching for Document Numbers containing spaces or colons.");
          }

          // The search may return documents whose numbers only partly match, so each result is
          // compared exactly below.
          string query = LuceneUtil.FormatPhraseQuery("docno", document.DocumentNumber, true);
          string[] fields = {
                              "docno",
                              "revision",
                              "title"
                            };

          context.Logger.LogInformation("Executing search query '" + query + "'");
          RegisterSearch search_results = aconex_client.SearchDocuments(project_id, query, fields);

          context.Logger.LogInformation(string.Format("{0} document(s) returned",
                                                      search_results.SearchResults?.Count ?? 0));
          if (search_results.SearchResults != null)
          {
            foreach (Document document_version in search_results.SearchResults)
            {
              // Only the first result whose number equals the upload's number, ignoring case, is
              // considered. Its revision either makes it the target or ends the upload with an
              // error.
              if (string.Equals(document_version.DocumentNumber,
                                document.DocumentNumber,
                                StringComparison.CurrentCultureIgnoreCase))
              {
                context.Logger.LogInformation("Found existing document with number '" +
                                              document_version.DocumentNumber + "': " +
                                              "DocumentId=" + document_version.DocumentId + " " +
                                              "Revision=" + document_version.Revision + " " +
                                              "Title=" + document_version.Title);

                // Two numeric revisions are compared as numbers. Other revisions are compared
                // ordinally, character by character, so "B" supersedes "A" and an equal revision
                // also supersedes. Under this comparison a lowercase letter sorts after every
                // uppercase one.
                if (document.CompareRevisionTo(document_version.Revision) >= 0)
                {
                  context.Logger.LogInformation("Superseding current revision " +
                                                document_version.Revision + " with " + document.Revision);
                  // The target is the found version's DocumentId, not its number, because
                  // SupersedeDocument takes an id.
                  document_to_supersede = document_version.DocumentId;
                  break;
                }
                else
                {
                  context.Logger.LogWarning("Cannot supersede existing document, current revision " +
                                            document_version.Revision +
                                            " is greater than upload revision " + document.Revision);
                  return new ActionResult(StatusCodes.Error,
                                          "Cannot supersede existing document, current revision " +
                                          document_version.Revision +
                                          " is greater than upload revision " + document.Revision + ".");
                }
              }
            }
          }
        }

        // With no target from either source, a new document is registered; otherwise the target is
        // superseded.
        if (string.IsNullOrEmpty(document_to_supersede))
        {
          if (document.HasFile)
          {
            // The {0} placeholder is filled in by the logger with document_path.
            context.Logger.LogInformation("Registering document with file attachment '{0}'", document_path);
            result = aconex_client.RegisterDocument(project_id, document, document_path);
          }
          else
          {
            context.Logger.LogInformation("Registering document without file attachment");
            // An empty path is passed when the checkbox is cleared, so the document is registered
            // without a file.
            result = aconex_client.RegisterDocument(project_id, document, "");
          }
        }
        else
        {
          // Only the supersede path sets this flag; a new registration keeps the document number
          // as it is.
          document.ExcludeDocumentNumber = true;

          if (document.HasFile)
          {
            context.Logger.LogInformation("Superseding document with file attachment '{0}'", document_path);
            result = aconex_client.SupersedeDocument(project_id,
                                                     document_to_supersede,
                                                     document,
                                                     document_path);
          }
          else
          {
            context.Logger.LogInformation("Superseding document without file attachment");
            result = aconex_client.SupersedeDocument(project_id,
                                                     document_to_supersede,
                                                     document,
                                                     "");
          }
        }

        // The id returned by whichever call ran is stored under the key DOCID, and the same value
        // is passed for all three value arguments.
        document_references.Add("DOCID",
                                "Document Id",
                                result.RegisterDocument,
                                result.RegisterDocument,
                                result.RegisterDocument);
        return new ActionResult(StatusCodes.Success);
      }
      catch (Exception ex)
      {
        context.Logger.LogWarning(ex, ex.ToString());
        return new ActionResult(StatusCodes.Error, "UploadDocumentAsync Ex: " + ex.Message);
      }
    }

    /// <summary>
    /// Finds the schema field by identifier, requires it to be multi-valued, and returns the Id of
    /// the value whose Value matches, ignoring case under the current culture. Each failed step
    /// throws, which UploadDocumentAsync turns into an error result.
    /// </summary>
    private static string GetIdForSchemaValue(RegisterSchema registration_schema, string field_name, string schema_value_string)
    {
      SchemaFieldBase schema_definition = registration_schema.EntityCreationSchemaFields.FirstOrDefault(i =>
                                                                                                          string.
                                                                                                            Equals(i.
                                                                                                                     Identifier,
                                                                                                                   field_name,
                                                                                                                   StringComparison
                                                                                                                     .
                                                                                                                     CurrentCultureIgnoreCase));
      if (schema_definition == null)
        throw new Exception("Could not find field '" + field_name + "' in project's registration schema");

      if (!(schema_definition is MultiValueSchemaField))
        throw new Exception("Field '" + field_name + "' does not have schema values");

      SchemaValue schema_value = (schema_definition as MultiValueSchemaField).SchemaValues.FirstOrDefault(i =>
                                                                                                            string.
                                                                                                              Equals(i
                                                                                                                       .Value,
                                                                                                                     schema_value_string,
                                                                                                                     StringComparison
                                                                                                                       .
                                                                                                                       CurrentCultureIgnoreCase));
      if (schema_value == null)
        throw new Exception("Could not find schema value '" + schema_value_string + "' for field '" + field_name + "'");

      return schema_value.Id;
    }

    /// <summary>
    /// Adds one custom field to the document in one of three ways: a multi-value STRING field is
    /// split and checked but stored by value, any other multi-value field is stored by id, and a
    /// plain field is converted by the selected type.
    /// </summary>
    private static void AppendDocumentFieldValue(IContext context,
                                                 RegisterDocumentFields document,
                                                 RegisterSchema registration_schema,
                                                 string field_name,
                                                 string field_value,
                                                 string data_type)
    {
      // The field name must match a schema identifier, ignoring case; a name not found throws and
      // the whole upload fails.
      SchemaFieldBase schema_definition = registration_schema.EntityCreationSchemaFields.FirstOrDefault(i => string.Equals(i.Identifier, field_name, StringComparison.CurrentCultureIgnoreCase));
      if (schema_definition == null)
        throw new Exception("Could not find field '" + field_name + "' in registration schema");

      if (schema_definition is MultiValueSchemaField)
      {
              context.Logger.LogInformation ("Detected multi-value field, looking up id for value(s)");
              MultiValueSchemaField multi_value = schema_definition as MultiValueSchemaField;
              if (multi_value.DataType == "STRING")
        {
          // For string based schema values we simply check that the values are valid, but we don't lookup their ids.
          string[] separated_values = Regex.Split(field_value, " ?\\|\\| ?");
          foreach (string current_value in separated_values)
          {
            if (!multi_value.SchemaValues.Any(i => string.Equals(i.Value, current_value, StringComparison.CurrentCultureIgnoreCase)))
              throw new Exception("Could not find schema value '" + current_value + "' for field '" + field_name + "'");

            // Each split value is added as its own entry, so one field can carry several values.
            document.Add(field_name, current_value);
          }
        }
        else
        {
          // For non STRING type schema values we need to find the id and add it to the document.
          SchemaValue schema_value = multi_value.SchemaValues.FirstOrDefault(i => string.Equals(i.Value, field_value, StringComparison.CurrentCultureIgnoreCase));
          if (schema_value == null)
            throw new Exception("Could not find schema value '" + field_value + "' for field '" + field_name + "'");

          document.Add(field_name, schema_value.Id );
        }
      }
      else
      {
        switch (data_type)
        {
          case (BOOLEAN_FIELD_TYPE):
            // Booleans are written as lower-case true or false.
            field_value = StringConverter.ConvertToBoolean(field_value) ? "true" : "false";
            break;
          case (DATE_FIELD_TYPE):
            // Dates are shifted to universal time and written in the round-trip "o" format.
            field_value = StringConverter.ConvertToDate(field_value).ToUniversalTime().ToString("o");
            break;
          case (DOUBLE_FIELD_TYPE):
            // The Double type is converted through decimal. ToString then uses the invariant
            // culture, so the decimal separator is always a point.
            field_value = StringConverter.ConvertToDecimal(field_value).ToString(CultureInfo.InvariantCulture);
            break;
          case (INTEGER_FIELD_TYPE):
            field_value = StringConverter.ConvertToInteger(field_value).ToString();
            break;
          case (LONG_FIELD_TYPE):
            // Long values are parsed as 64-bit integers, the same way Integer values are parsed.
            field_value = long.Parse(field_value, NumberStyles.Number, CultureInfo.CurrentCulture).ToString();
            break;
        }

        // Types not listed in the switch, including String, are added exactly as entered.
        document.Add(field_name, field_value);
      }
    }
  }
}
