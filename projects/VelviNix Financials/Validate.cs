/*
 * Decides validity by running a lookup search and checking whether any record comes back. Validate
 * hands the record-specific work to an IValidateHandler, which adds its own settings, builds
 * search parameters and starts the search. Validate adds the shared Validation Mode setting and
 * turns the search result into a validity flag.
 */
using System; using System.Collections.Generic; using System.ComponentModel; using System.Linq; using System.Threading; using System.Threading.Tasks; using Microsoft.Extensions.Logging; using VelviNix.FinancialsApis; using VelviNix.FinancialsApis.Search; using VelviNix.FinancialsApis.Search.SearchFields; using PriraTor.Connectors.Sdk.Client; using PriraTor.Connectors.Sdk.Client.Actions; using PriraTor.Connectors.Shared.Core; namespace PriraTor.Connectors.VelviNix.Financials.Client.Actions {
internal class Validate<TSearchParams, TSearchResult> : IValidation where TSearchParams: class, new() {
 /// <summary>
 /// The Description texts, not the member names, are what the Validation Mode list offers and what
 /// it uses as its default.
 /// </summary>
 private enum ValidationModes { [Description("Success When Exists")] SuccessWhenExists = 0, [Description("Fail When Exists")]
FailWhenExists = 1 } private const string VALIDATION_MODE = "ValidationMode"; public Connector Connector { get; }
 private IValidateHandler<TSearchParams, TSearchResult> _validateHandler; public Validate(Connector connector, IValidateHandler<TSearchParams, TSearchResult> validate_handler) { this.Connector = connector ?? throw new ArgumentNullException(nameof (connector)); _validateHandler = validate_handler ?? throw new ArgumentNullException(nameof (validate_handler)); }
 /// <summary>
 /// Handler settings are registered first, then the mode list. Its options are each enum member's
 /// description in declaration order, and it defaults to Success When Exists.
 /// </summary>
 public bool SettingDefinitions(IContext context, ISettings setting_definitions) { _validateHandler.AddSettingsDefinitions(setting_definitions); var validation_mode_list = Enum.GetValues(typeof (ValidationModes)).Cast<ValidationModes>().Select(i => i.GetDescription()).ToArray(); setting_definitions.AddListSetting(VALIDATION_MODE, "Validation Mode", "The validation mode to apply based on the lookup results", ConnectorEditModes.Show, ValidationModes.SuccessWhenExists.GetDescription(), validation_mode_list);
 return true; }
 /// <summary>
 /// Blocks on the async path, and is_valid receives the second element of the returned tuple.
 /// </summary>
 public ActionResult ValidateValues(IContext context, ISettings connection_settings, ISettings validation_settings, IEnumerable<string> values_to_validate, IList<string> validation_errors, out bool is_valid) { (ActionResult action_result, is_valid) = this.ValidateValuesAsync(context, connection_settings, validation_settings, values_to_validate, validation_errors).GetAwaiter().GetResult(); return action_result;
 }
 /// <summary>
 /// If client creation fails, this returns Error before any search. Page size 1 and a single
 /// first-page fetch are enough because only existence matters, and TotalCount is only logged. Null
 /// Items counts as invalid in both modes: FailWhenExists gives !(null ?? true) = false, and
 /// SuccessWhenExists gives false. Any exception is logged and reported and returns Error with
 /// false, including a FormatException from the handler's parameter building.
 /// </summary>
 public async Task<(ActionResult Result, bool IsValid)> ValidateValuesAsync(IContext context, ISettings connection_settings, ISettings validation_settings, IEnumerable<string> values_to_validate, IList<string> validation_errors) { try { if (!Connector.CreateClient(context, connection_settings, out var client)) return (ActionResult.Error, false); using (client as IDisposable) { var validation_mode = validation_settings[VALIDATION_MODE].Value.GetValue<ValidationModes>(); var search_params = this._validateHandler.GetSearchParamsFromSettings(context, validation_settings); await using var search_results = _validateHandler.ExecuteSearchAsync(context, client, search_params, 1); await search_results.GetFirstPageAsync().ConfigureAwait(false); context.Logger.LogInformation($"{search_results.TotalCount} results found"); switch (validation_mode) { case ValidationModes.FailWhenExists: return (ActionResult.Success, !(search_results.Items?.Any() ?? true)); case ValidationModes.SuccessWhenExists: default: return (ActionResult.Success, search_results.Items?.Any() ?? false); } } } catch (Exception ex) { context.Logger.LogWarning(ex, ex.ToString()); context.LogUserErrorMessage(@"ValidateValues Ex: " + ex.Message); return (ActionResult.Error, false); } }
} }
