/*
 * Lists every cached transaction code through the shared lookup base. By default the code's Name
 * is used for display and for output. The codes come synchronously from CachedLookups and are
 * wrapped in a completed task.
 */
using PriraTor.Connectors.FinancialEdgeNxt.Shared;
using PriraTor.Connectors.FinancialEdgeNxt.SkyApi.AccountsPayable;
using PriraTor.Connectors.Sdk.Service;
using PriraTor.Connectors.Sdk.Service.Actions;
using PriraTor.Connectors.Sdk.Service.Authorisation;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace PriraTor.Connectors.FinancialEdgeNxt.Service.Actions
{
	[ActionDescriptor("TransactionCodes", "Lookup Transaction Codes", Description = "Lookup Transaction Codes.")]
	internal class LookupTransactionCodes : LookupProviderBase<TransactionCode>
	{
		protected override string DefaultDisplayValueFormat => "{Name}";
		protected override string DefaultOutputValueFormat => "{Name}";

		public LookupTransactionCodes(Connector connector) : base(connector)
		{
		}

		protected override Task<IEnumerable<TransactionCode>> LookupItemsAsync(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation, ISettings lookup_settings, int max_results)
		{
			using (var client = Connector.CreateClientApi<AccountsPayableApi>(context, connection_settings, client_authorisation))
			{
				// max_results is not passed on, so every code returned by the cache is listed. The
				// client is disposed as soon as the cached list has been obtained.
				return Task.FromResult(CachedLookups.GetTransactionCodes(client).AsEnumerable());
			}
		}
	}
}
