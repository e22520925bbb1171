// Stands in for Xero.NetStandard.OAuth2.Api.AccountingApi of the Xero .NET SDK: the Accounting API calls the Xero
// connector makes, as JSON over HTTP to https://api.xero.com/api.xro/2.0/ with the access token and the tenant id in
// the headers. XERO_SERVER_URL (e.g. http://127.0.0.1:8097/) replaces https://api.xero.com/.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Xero.NetStandard.OAuth2.Client;
using Xero.NetStandard.OAuth2.Model;

namespace Xero.NetStandard.OAuth2.Api
{
    public class AccountingApi
    {
        static readonly HttpClient Http = new HttpClient();

        static readonly JsonSerializerSettings Json = new JsonSerializerSettings
        {
            NullValueHandling = NullValueHandling.Ignore,
            Converters = { new StringEnumConverter() }
        };

        readonly string _basePath;

        public AccountingApi()
        {
            var server = Environment.GetEnvironmentVariable("XERO_SERVER_URL");
            _basePath = (string.IsNullOrEmpty(server) ? "https://api.xero.com/" : server.TrimEnd('/') + "/") + "api.xro/2.0/";
        }

        public Task<ApiResponse<Organisations>> GetOrganisationsAsyncWithHttpInfo(string accessToken, string xeroTenantId)
        {
            return Send<Organisations>(HttpMethod.Get, "Organisation", accessToken, xeroTenantId);
        }

        public Task<ApiResponse<Contacts>> GetContactsAsyncWithHttpInfo(string accessToken, string xeroTenantId, DateTime? ifModifiedSince = null, string where = null, string order = null, List<Guid> iDs = null, int? page = null)
        {
            return Send<Contacts>(HttpMethod.Get, "Contacts" + Query(("where", where), ("order", order), ("IDs", Ids(iDs)), ("page", page?.ToString())), accessToken, xeroTenantId, ifModifiedSince: ifModifiedSince);
        }

        public Task<ApiResponse<Accounts>> GetAccountsAsyncWithHttpInfo(string accessToken, string xeroTenantId, DateTime? ifModifiedSince = null, string where = null, string order = null)
        {
            return Send<Accounts>(HttpMethod.Get, "Accounts" + Query(("where", where), ("order", order)), accessToken, xeroTenantId, ifModifiedSince: ifModifiedSince);
        }

        public Task<ApiResponse<Items>> GetItemsAsyncWithHttpInfo(string accessToken, string xeroTenantId, DateTime? ifModifiedSince = null, string where = null, string order = null)
        {
            return Send<Items>(HttpMethod.Get, "Items" + Query(("where", where), ("order", order)), accessToken, xeroTenantId, ifModifiedSince: ifModifiedSince);
        }

        public Task<ApiResponse<Currencies>> GetCurrenciesAsyncWithHttpInfo(string accessToken, string xeroTenantId, string where = null, string order = null)
        {
            return Send<Currencies>(HttpMethod.Get, "Currencies" + Query(("where", where), ("order", order)), accessToken, xeroTenantId);
        }

        public Task<ApiResponse<TaxRates>> GetTaxRatesAsyncWithHttpInfo(string accessToken, string xeroTenantId, string where = null, string order = null, string taxType = null)
        {
            return Send<TaxRates>(HttpMethod.Get, "TaxRates" + Query(("where", where), ("order", order), ("TaxType", taxType)), accessToken, xeroTenantId);
        }

        public Task<ApiResponse<TrackingCategories>> GetTrackingCategoriesAsyncWithHttpInfo(string accessToken, string xeroTenantId, string where = null, string order = null, bool? includeArchived = null)
        {
            return Send<TrackingCategories>(HttpMethod.Get, "TrackingCategories" + Query(("where", where), ("order", order), ("includeArchived", includeArchived?.ToString().ToLowerInvariant())), accessToken, xeroTenantId);
        }

        public Task<ApiResponse<Invoices>> GetInvoicesAsyncWithHttpInfo(string accessToken, string xeroTenantId, DateTime? ifModifiedSince = null, string where = null, string order = null, List<Guid> iDs = null, List<string> invoiceNumbers = null, List<Guid> contactIDs = null, List<string> statuses = null, int? page = null)
        {
            return Send<Invoices>(HttpMethod.Get, "Invoices" + Query(("where", where), ("order", order), ("IDs", Ids(iDs)), ("InvoiceNumbers", Join(invoiceNumbers)),
                ("ContactIDs", Ids(contactIDs)), ("Statuses", Join(statuses)), ("page", page?.ToString())), accessToken, xeroTenantId, ifModifiedSince: ifModifiedSince);
        }

        public Task<ApiResponse<PurchaseOrders>> GetPurchaseOrdersAsyncWithHttpInfo(string accessToken, string xeroTenantId, DateTime? ifModifiedSince = null, string status = null, string dateFrom = null, string dateTo = null, string order = null, int? page = null)
        {
            return Send<PurchaseOrders>(HttpMethod.Get, "PurchaseOrders" + Query(("status", status), ("DateFrom", dateFrom), ("DateTo", dateTo), ("order", order), ("page", page?.ToString())),
                accessToken, xeroTenantId, ifModifiedSince: ifModifiedSince);
        }

        public Task<ApiResponse<Contacts>> CreateContactsAsyncWithHttpInfo(string accessToken, string xeroTenantId, Contacts contacts)
        {
            return Send<Contacts>(HttpMethod.Put, "Contacts", accessToken, xeroTenantId, contacts);
        }

        public Task<ApiResponse<Invoices>> CreateInvoicesAsyncWithHttpInfo(string accessToken, string xeroTenantId, Invoices invoices)
        {
            return Send<Invoices>(HttpMethod.Put, "Invoices", accessToken, xeroTenantId, invoices);
        }

        public Task<ApiResponse<CreditNotes>> CreateCreditNotesAsyncWithHttpInfo(string accessToken, string xeroTenantId, CreditNotes creditNotes)
        {
            return Send<CreditNotes>(HttpMethod.Put, "CreditNotes", accessToken, xeroTenantId, creditNotes);
        }

        public Task<ApiResponse<BankTransactions>> CreateBankTransactionsAsyncWithHttpInfo(string accessToken, string xeroTenantId, BankTransactions bankTransactions)
        {
            return Send<BankTransactions>(HttpMethod.Put, "BankTransactions", accessToken, xeroTenantId, bankTransactions);
        }

        public Task<ApiResponse<Payments>> CreatePaymentAsyncWithHttpInfo(string accessToken, string xeroTenantId, Payment payment)
        {
            return Send<Payments>(HttpMethod.Put, "Payments", accessToken, xeroTenantId, payment);
        }

        public Task<ApiResponse<Attachments>> CreateInvoiceAttachmentByFileNameAsyncWithHttpInfo(string accessToken, string xeroTenantId, Guid invoiceID, string fileName, bool? includeOnline, byte[] body)
        {
            return Attach("Invoices", invoiceID, fileName, includeOnline, body, accessToken, xeroTenantId);
        }

        public Task<ApiResponse<Attachments>> CreateCreditNoteAttachmentByFileNameAsyncWithHttpInfo(string accessToken, string xeroTenantId, Guid creditNoteID, string fileName, bool? includeOnline, byte[] body)
        {
            return Attach("CreditNotes", creditNoteID, fileName, includeOnline, body, accessToken, xeroTenantId);
        }

        public Task<ApiResponse<Attachments>> CreateBankTransactionAttachmentByFileNameAsyncWithHttpInfo(string accessToken, string xeroTenantId, Guid bankTransactionID, string fileName, byte[] body)
        {
            return Attach("BankTransactions", bankTransactionID, fileName, null, body, accessToken, xeroTenantId);
        }

        Task<ApiResponse<Attachments>> Attach(string collection, Guid id, string fileName, bool? includeOnline, byte[] body, string accessToken, string xeroTenantId)
        {
            var content = new ByteArrayContent(body ?? new byte[0]);
            content.Headers.ContentType = new MediaTypeHeaderValue("application/octet-stream");
            var path = $"{collection}/{id:D}/Attachments/{Uri.EscapeDataString(fileName)}" + Query(("IncludeOnline", includeOnline?.ToString().ToLowerInvariant()));
            return Send<Attachments>(HttpMethod.Put, path, accessToken, xeroTenantId, content: content);
        }

        async Task<ApiResponse<T>> Send<T>(HttpMethod method, string path, string accessToken, string xeroTenantId, object body = null, HttpContent content = null, DateTime? ifModifiedSince = null)
        {
            using (var request = new HttpRequestMessage(method, _basePath + path))
            {
                request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);
                request.Headers.Add("xero-tenant-id", xeroTenantId);
                request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                if (ifModifiedSince != null)
                    request.Headers.IfModifiedSince = ifModifiedSince;
                request.Content = content ?? (body == null ? null : new StringContent(JsonConvert.SerializeObject(body, Json), Encoding.UTF8, "application/json"));
                using (var response = await Http.SendAsync(request).ConfigureAwait(false))
                {
                    var text = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                    var headers = response.Headers.Concat(response.Content.Headers)
                        .ToDictionary(h => h.Key, h => (IList<string>)h.Value.ToList(), StringComparer.OrdinalIgnoreCase);
                    return response.IsSuccessStatusCode
                        ? new ApiResponse<T>(response.StatusCode, headers, JsonConvert.DeserializeObject<T>(text, Json), null)
                        : new ApiResponse<T>(response.StatusCode, headers, default(T), $"Error calling {method} {path.Split('?')[0]}: {(int)response.StatusCode} {text}");
                }
            }
        }

        static string Query(params (string Name, string Value)[] parameters)
        {
            var given = parameters.Where(p => !string.IsNullOrEmpty(p.Value)).Select(p => p.Name + "=" + Uri.EscapeDataString(p.Value)).ToList();
            return given.Count == 0 ? "" : "?" + string.Join("&", given);
        }

        static string Ids(List<Guid> ids) => ids == null ? null : string.Join(",", ids.Select(id => id.ToString("D")));

        static string Join(List<string> values) => values == null ? null : string.Join(",", values);
    }
}
