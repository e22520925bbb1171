/*
 * Lists the values defined for one transaction code, which is named by the TransactionCode
 * setting. The name is matched case-insensitively against the cached transaction codes. That
 * code's values are then fetched from the cache by its id, naturally sorted and returned with the
 * same string as both name and value. The method does all its work synchronously and wraps each
 * outcome in a completed task.
 */
using PriraTor.Connectors.FinancialEdgeNxt.Shared;
using PriraTor.Connectors.FinancialEdgeNxt.SkyApi.AccountsPayable;
using PriraTor.Connectors.Sdk.Common;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.Service;
using PriraTor.Connectors.Sdk.Service.Actions;
using PriraTor.Connectors.Sdk.Service.Actions.Lookup;
using PriraTor.Connectors.Sdk.Service.Authorisation;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace PriraTor.Connectors.FinancialEdgeNxt.Service.Actions
{
	[ActionDescriptor("TransactionCodeValues", "Lookup Transaction Code Values", Description = "Lookup Transaction Code Values.")]
	internal class LookupTransactionCodeValues : ILookup
	{
		private const string TRANSACTION_CODE = "TransactionCode";

		private readonly Connector _connector;

		public LookupTransactionCodeValues(Connector connector)
		{
			// A missing connector is rejected at construction, so LookupValuesAsync can use it
			// without a check.
			_connector = connector ?? throw new ArgumentNullException(nameof(connector));
		}

		public bool SettingDefinitions(IContext context, ISettings lookup_settings)
		{
			lookup_settings.AddTextSetting(
					 TRANSACTION_CODE,
					 "Transaction Code",
					 $"The transaction code to lookup.");

			return true;
		}

		public Task<LookupValuesResult> LookupValuesAsync(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation, ISettings lookup_settings, CancellationToken cancellation_token)
		{
			// Every return is inside this block, so the client is disposed on success and on both
			// failure paths.
			using (var client = _connector.CreateClientApi<AccountsPayableApi>(context, connection_settings, client_authorisation))
			{
				var transaction_code_name = lookup_settings[TRANSACTION_CODE].Value;

				// A null or empty name fails before any transaction codes are requested.
				if (string.IsNullOrEmpty(transaction_code_name))
				{
					context.LogDebugMessage(LogLevel.Trace, "Transaction Code name is required to lookup values.");
					return Task.FromResult(new LookupValuesResult(StatusCodes.Fail, "Transaction Code name is required to lookup values."));
				}

				context.LogDebugMessage(LogLevel.Verbose, $"Getting transaction codes");

				// If two codes share a name apart from case, the first one returned wins.
				var transaction_code = CachedLookups.GetTransactionCodes(client)
					.FirstOrDefault(i => string.Equals(i.Name, transaction_code_name,	StringComparison.CurrentCultureIgnoreCase));

				if (transaction_code == null)
				{
					context.LogDebugMessage(LogLevel.Trace, $"Could not find Transaction Code '{transaction_code_name}'.");
					return Task.FromResult(new LookupValuesResult(StatusCodes.Fail, $"Could not find Transaction Code '{transaction_code_name}'."));
				}

				// Values are looked up by the matched code's TransactionCodeId, not by the name
				// the user entered.
				var values = CachedLookups.GetTransactionCodeValues(transaction_code.TransactionCodeId, client);

				values = values.OrderBy(i => i.Value, new NaturalComparer()).ToList();

				// The value string serves as both the display name and the output value.
				return Task.FromResult(new LookupValuesResult(StatusCodes.OK, values.Select(i => new LookupValue { Name = i.Value, Value = i.Value })));
			}
		}
	}
}
