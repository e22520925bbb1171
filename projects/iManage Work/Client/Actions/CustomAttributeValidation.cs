/*
 * Validates field values by checking that each non-empty value is the exact Id of a custom
 * attribute in the configured custom list, with one REST search per value. The list number comes
 * from the single setting declared here, which is loaded into CustomAttributeValidationSettings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.Extensions;
using PriraTor.iManageWork.RestApi;
using PriraTor.iManageWork.RestApi.QueryParams;
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.iManageWork.Client.Actions
{
	internal class CustomAttributeValidation : IValidation
	{
		private const string CUSTOM_NUMBER = "CustomNumber";

		private readonly Connector _connector;

		public CustomAttributeValidation(Connector connector) => _connector = connector;

		public bool SettingDefinitions(IContext context, ISettings kfi_field_settings)
		{
			kfi_field_settings.AddTextSetting(CUSTOM_NUMBER, "Custom Number", "Custom Number to validate against.", ConnectorTextBoxValidations.Numeric | ConnectorTextBoxValidations.WholeNumber, string.Format("{0}", 1));
			return true;
		}

		private CustomAttributeValidationSettings LoadSettings(ISettings action_settings)
		{
			int customNumber = action_settings[CUSTOM_NUMBER].ValueAsInt32(1);
			CustomAttributeValidationSettings result = new CustomAttributeValidationSettings
			{
				CustomNumber = customNumber
			};
			return result;
		}

		/// <summary>
		/// Empty and null values are skipped, so input with no non-empty values is valid. The first
		/// value whose Id is not among the search results sets is_valid to false and returns
		/// Success at once, and later values go unchecked. A validation error is added only when
		/// the search returned nothing. Example: for values A1 then B2, a match on A1 followed by
		/// results that lack B2 ends with is_valid false.
		/// </summary>
		public ActionResult ValidateValues(IContext context, ISettings connection_settings, ISettings validation_settings, IEnumerable<string> values_to_validate, IList<string> validation_errors, out bool is_valid)
		{
			is_valid = false;
			try
			{
				CustomAttributeValidationSettings settings = LoadSettings(validation_settings);
				// The client is created with no result limit, so the exact Id is among the results.
				if (!_connector.CreateClient(context, connection_settings, out IRestClient client))
				{
					return ActionResult.Error;
				}
				foreach (string val in values_to_validate)
				{
					if(!string.IsNullOrEmpty(val))
					{
						var queryParams = new CustomsQueryParams { Query = val };
						var task = client.SearchCustomAttributesAsync(settings.CustomNumber, queryParams, "");
						// Blocks on the async search. A failure here lands in the catch, which
						// returns Error and leaves is_valid as earlier values set it.
						var result = task.GetAwaiter().GetResult();
						var customs = result.Data;
						if(customs == null || !customs.Any())
						{
							context.Logger.LogWarning("Search for Custom attribute '" + val + "' yielded no results");
							validation_errors.Add("Search for Custom attribute '" + val + "' yielded no results");
						}
						// Ids are compared with ordinal, case-sensitive string equality, so a
						// value with different casing does not match.
						if(customs != null && customs.Select(x => x.Id).Contains(val))
						{
							context.Logger.LogInformation(string.Format("Found Custom: Number={0}, Id={1}", settings.CustomNumber, val));
							is_valid = true;
						}
						else
						{
							is_valid = false;
							return ActionResult.Success;
						}
					}
				}
				is_valid = true;
				return ActionResult.Success;
			}
			catch (Exception ex)
			{
				context.Logger.LogWarning(ex, ex.ToString());
				context.LogUserErrorMessage("ValidateValues Ex: " + ex.Message);
				return ActionResult.Error;
			}
		}
	}
}
