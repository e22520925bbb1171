/*
 * Uploads a document's metadata to a forms service as a new form and stores the returned form
 * token as a reference on the document. The nested Settings and Fields classes add a campaign id
 * and a notification address to the base upload provider's settings and fields; the framework
 * declares them through SettingDefinitions and GetBuiltinUploadFields. UploadDocument loads the
 * settings, resolves connection parameters from the field set and the connection and upload
 * settings, creates a client through the connector, and waits for the asynchronous form creation
 * to finish.
 */
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Client.Actions.Upload;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Ewa.Library;
using PriraTor.WebApps.Metadata;
using System.Threading;
using System.Threading.Tasks;

namespace PriraTor.Connectors.Ewa.Client.Actions {
	using System;

	[ActionDescriptor("DfaUpload", "Upload Metadata to DFA",
		Description = "Upload a Document to Digital Forms Assistant.")]

	internal class DfaUploadProvider : BaseUploadProvider,
			IUploadDocument {

		public DfaUploadProvider(Connector connector)
				: base(connector) {
		}

		public override bool SettingDefinitions(IContext context,
				ISettings upload_settings) {

			return Settings.SettingDefinitions(context, upload_settings);
		}

		public override ActionResult GetBuiltinUploadFields(IContext context,
				ISettings connection_settings, ISettings upload_settings,
				IFieldSetDefinition upload_field_set) {

			return Fields.GetBuiltinUploadFields(context, connection_settings,
					upload_settings, upload_field_set);
		}

		/// <summary>
		/// Declared with new to hide the base class's nested type, so the static calls in this
		/// provider use these versions.
		/// </summary>
		new private class Settings : BaseUploadProvider.BaseSettings {

			public ItemMoniker CampaignId { get; set; }
			public string NotificationAddress { get; set; }

			public override void Load(ISettings action_settings) {

				base.Load(action_settings);

				CampaignId = ItemMoniker.DeserialiseOrNull(action_settings[
						"CampaignId"].Value);
				NotificationAddress = action_settings["NotificationAddress"].Value;
			}

			new public static bool SettingDefinitions(IContext context,
					ISettings upload_settings) {

				upload_settings.AddTextSetting("CampaignId", "Campaign Id",
						"Campaign Id", ConnectorTextBoxValidations.None,
						"", "", "");

				upload_settings.AddTextSetting("NotificationAddress",
						"Notification Address", "Notification Address",
						ConnectorTextBoxValidations.None, "", "",
						"");

				// The base definitions are added after the two text settings, and their result is
				// this method's result.
				return BaseUploadProvider.BaseSettings.BaseSettingDefinitions(
						context, upload_settings);
			}
		}

		new private class Fields : BaseUploadProvider.BaseFields {

			public string CampaignId { get { return GetFieldValue(
					"CampaignId", null /* default_value */); } }
			public string NotificationAddress { get { return GetFieldValue(
					"NotificationAddress", null /* default_value */); } }

			public Fields(IFieldSet action_field_set)
					: base(action_field_set) {
			}

			new public static ActionResult GetBuiltinUploadFields(
					IContext context, ISettings connection_settings,
					ISettings upload_settings,
					IFieldSetDefinition upload_field_set) {

				ActionResult result = BaseUploadProvider.BaseFields
						.BaseGetBuiltinUploadFields(context, connection_settings,
								upload_settings, upload_field_set);

				// The two extra fields are added only when the base fields succeeded; any other
				// result is returned unchanged.
				if (result == ActionResult.Success) {

					upload_field_set.AddField("CampaignId", null /* caption */,
							true /* visible */, FIELD_TYPES, FIELD_TYPE_STRING,
							0 /* max_length */, 0 /* max_lines */,
							ValueRequiredTypes.Optional,
							false /* pass_to_provider */);

					upload_field_set.AddField("NotificationAddress",
							null /* caption */, true /* visible */,
							FIELD_TYPES, FIELD_TYPE_STRING, 0 /* max_length */,
							0 /* max_lines */, ValueRequiredTypes.Optional,
							false /* pass_to_provider */);
				}

				return result;
			}
		}

		public override ConnectionParamsBase GetConnectionParams(
				bool merge_settings, ISettings connection_settings,
				ISettings upload_settings, IFieldSet upload_field_set) {

			ConnectionParamsDfa params_dfa = null;

			// In merge mode, the field set values are merged with the connection settings and then
			// the upload settings, in that order.
			if (merge_settings) {

				params_dfa = ConnectionParamsDfa.From(upload_field_set)
						.MergeFrom(connection_settings).MergeFrom(
						upload_settings);

			} else {

				// Without merging, the first valid source wins: field set, then connection
				// settings, then upload settings. If none is valid, the parameters built from the
				// upload settings are returned anyway.
				params_dfa = ConnectionParamsDfa.From(upload_field_set);

				params_dfa = ConnectionParamsBase.IsValid(params_dfa) ? params_dfa :
						ConnectionParamsDfa.From(connection_settings);

				params_dfa = ConnectionParamsBase.IsValid(params_dfa) ? params_dfa :
						ConnectionParamsDfa.From(upload_settings);
			}

			return params_dfa;
		}

		public override ActionResult UploadDocument(IContext context,
				ISettings connection_settings, ISettings upload_settings,
				IFieldSet upload_field_set, string document_path,
				string index_file_path, IDocumentReferenceCollection
				document_references, IDocumentInfo document_info) {

			try {

				Settings settings = new Settings();

				settings.Load(upload_settings);

				// The cast matches GetConnectionParams above, which builds ConnectionParamsDfa on
				// every path.
				ConnectionParamsDfa connection_params =
						(ConnectionParamsDfa)GetConnectionParams(
						settings.MergeConnection, connection_settings,
						upload_settings, upload_field_set);

				Fields fields = new Fields(upload_field_set);

				IMetadataCollection metadata = fields.ReadActionFields();

				// The notification address comes from the resolved connection parameters, not from
				// the NotificationAddress field declared in Fields.
				string notification_address =
						connection_params.NotificationAddress;

				IEwaClient client;

				if (!_connector.CreateClient(
						context, connection_params, out client)) {

					return ActionResult.Error;
				}

				// Task.Run runs the async call on the thread pool, and .Result blocks until it
				// completes. A fault surfaces as an AggregateException and is handled by the catch
				// below. No cancellation is possible because a default token is passed.
				var result = Task.Run(() => {

					return client.CreateDfaFormAsync(connection_params
							.PageId, metadata,
							connection_params.CampaignId?.Id,
							notification_address, default(CancellationToken));

				}).Result;

				if (result.Success) {

					// A null token becomes an empty string, so a reference is still added on
					// success.
					var token = result.Value.Token ?? "";

					context.LogDebugMessage(LogLevel.Debug,
							"Adding Form Id reference: FormToken=" + token);

					document_references.Add("FORMTOKEN", "Form Token", token,
							token, token, DocumentReferenceTypes.WebForm);

					return ActionResult.Success;
				}

				// On failure, the service's error message is shown to the user.
				context.LogUserErrorMessage(result.ErrorMessage);
				return ActionResult.Error;

			} catch (Exception ex) {

				// Exceptions from settings loading, client creation or the upload are logged and
				// reported as Error rather than propagated.
				context.LogException(LogLevel.Error, ex);
				context.LogUserErrorMessage("UploadDocument Ex: " +
						ex.Message);

				return ActionResult.Error;
			}
		}
	}
}
