using PriraTor.Connectors.Sdk.Cache;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Xero.Library.Extensions;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq.Dynamic;
using System.Threading.Tasks;
using Xero.NetStandard.OAuth2.Api;
using Xero.NetStandard.OAuth2.Model;
using System.Linq;

namespace PriraTor.Connectors.Xero.Library
{
    internal class XeroClient : XeroClientBase
    {
        /// <summary>
        /// Lifetime in minutes for each cached list, applied through TimeSpan.FromMinutes.
        /// </summary>
        private static readonly int CACHE_LIFETIME = 30;

        public XeroClient(ILogger logger, IXeroSession session, Guid tenant_id) : base(logger, session, tenant_id)
        {
        }

        /// <summary>
        /// Returns a list of all <see cref="Contact"/>s in the Xero
        /// </summary>
        /// <param name="max_results"> Parameter: max_results limits the number of objects returned from a GET call.This is useful for environments with large sets of data where downloading the entire set is unnecessary.</param>
        ///<param name="linq_where_clause">The optional Linq WHERE clause field name to filter the results by</param>
        /// <param name="use_cache">Caching - the cache holds the last list received from Xero and so reduces the amount transferred</param>

        /// <returns>List of <see cref="Contact"/>s, The maximum number of items is limited by <see cref="max_results"/></returns>
        public Task<List<Contact>> GetContactsAsync(string linq_where_clause = "", int max_results = 0, bool use_cache = false)
        {
            return QueryItemsWithCaching<Contact>(
                "Contacts",
                async (local_where_clause, local_max_results) =>
                {
                    // Contacts are fetched in pages. The paging helper fills in options.Page for
                    // each request and stops after local_max_results items.
                    return await InvokeWithPagingAsync<Contacts, Contact>(
                        (api, options) =>
                        {
                            // An empty where clause becomes null so that no filter parameter is
                            // sent.
                            return api.GetContactsAsyncWithHttpInfo(
                                options.AccessToken,
                                options.TenantId,
                                null,
                                local_where_clause.NullIfEmpty(),
                                null,
                                null,
                                options.Page);
                        },
                        (page_result) =>
                        {
                            return page_result._Contacts;
                        },
                        local_max_results).ConfigureAwait(false);
                },
                linq_where_clause,
                max_results,
                use_cache);
        }

        /// <summary>
        /// Gets a list of <see cref="Account"/>s from Xero
        /// </summary>
        /// <param name="linq_where_clause">The optional Linq WHERE clause field name to filter the results by</param>
        /// <param name="max_results"> Parameter: max_results limits the number of objects returned from a GET call.This is useful for environments with large sets of data where downloading the entire set is unnecessary.</param>
        /// <param name="use_cache">Caching - the cache holds the last list received from Xero and so reduces the amount transferred</param>
        /// <returns>List of <see cref="Account"/>s, The maximum number of items is limited by <see cref="max_results"/></returns>
        public Task<List<Account>> GetAccountsAsync(string linq_where_clause = "", int max_results = 0, bool use_cache = false, bool summary_only = false)
        {
            return QueryItemsWithCaching<Account>(
                "Accounts",
                async (local_where_clause, local_max_results) =>
                {
                    var accounts = await InvokeAsync<Accounts>(
                        (api, options) =>
                        {
                            return api.GetAccountsAsyncWithHttpInfo(
                                options.AccessToken,
                                options.TenantId,
                                null,
                                local_where_clause.NullIfEmpty(),
                                null);
                        }).ConfigureAwait(false);

                    // This endpoint has no paging, so the full list is fetched and then cut down
                    // here. 0 or a negative number returns the whole list, and null stays null.
                    // With max_results 10 and 250 accounts, only the first 10 come back.
                    return (local_max_results <= 0) ? accounts._Accounts : accounts._Accounts?.Take(local_max_results).ToList();

                },
                linq_where_clause,
                max_results,
                use_cache);
        }

        /// <summary>
        /// Returns a list of all <see cref="Item"/>s in the Xero
        /// </summary>
        /// <param name="linq_where_clause">The optional Linq WHERE clause field name to filter the results by</param>
        /// <param name="max_results"> Parameter: max_results limits the number of objects returned from a GET call.This is useful for environments with large sets of data where downloading the entire set is unnecessary.</param>
        /// <param name="use_cache">Caching - the cache holds the last list received from Xero and so reduces the amount transferred</param>
        /// <returns>List of <see cref="Item"/>s, The maximum number of items is limited by <see cref="max_results"/></returns>
        public Task<List<Item>> GetItemsAsync(string linq_where_clause = "", int max_results = 0, bool use_cache = false)
        {
            return QueryItemsWithCaching<Item>(
                "Items",
                async (local_where_clause, local_max_results) =>
                {

                    var items = await InvokeAsync<Items>(
                        (api, options) =>
                        {
                            return api.GetItemsAsyncWithHttpInfo(
                                options.AccessToken,
                                options.TenantId,
                                null,
                                local_where_clause.NullIfEmpty(),
                                null);
                        }).ConfigureAwait(false);

                    // Same limit as for accounts: 0 or below means all, otherwise the first
                    // max_results items.
                    return (local_max_results <= 0) ? items._Items : items._Items?.Take(local_max_results).ToList();

                },
                linq_where_clause,
                max_results,
                use_cache);
        }

        /// <summary>
        /// Returns a list of all <see cref="Currency"/>s in the Xero
        /// </summary>
        /// <param name="linq_where_clause">The optional Linq WHERE clause field name to filter the results by</param>
        /// <param name="max_results"> Parameter: max_results limits the number of objects returned from a GET call.This is useful for environments with large sets of data where downloading the entire set is unnecessary.</param>
        /// <param name="use_cache">Caching - the cache holds the last list received from Xero and so reduces the amount transferred</param>
        /// <returns>List of <see cref="Currency"/>s, The maximum number of items is limited by <see cref="max_results"/></returns>
        public Task<List<Currency>> GetCurrenciesAsync(string linq_where_clause = "", int max_results = 0, bool use_cache = false)
        {
            return QueryItemsWithCaching<Currency>(
                 "Currencies",
                 async (local_where_clause, local_max_results) =>
                 {

                     var currencies = await InvokeAsync<Currencies>(
                         (api, options) =>
                         {
                             return api.GetCurrenciesAsyncWithHttpInfo(
                                 options.AccessToken,
                                 options.TenantId,
                                 local_where_clause.NullIfEmpty(),
                                 null);
                         }).ConfigureAwait(false);


                     // Same limit as for accounts: 0 or below means all, otherwise the first
                     // max_results currencies.
                     return (local_max_results <= 0) ? currencies._Currencies : currencies._Currencies?.Take(local_max_results).ToList();

                 },
                 linq_where_clause,
                 max_results,
                 use_cache);
        }

        /// <summary>
        /// Returns a list of all <see cref="TaxRate"/>s in the Xero
        /// </summary>
        /// <param name="linq_where_clause">The optional Linq WHERE clause field name to filter the results by</param>
        /// <param name="max_results"> Parameter: max_results limits the number of objects returned from a GET call.This is useful for environments with large sets of data where downloading the entire set is unnecessary.</param>
        /// <param name="use_cache">Caching - the cache holds the last list received from Xero and so reduces the amount transferred</param>
        /// <returns>List of <see cref="TaxRate"/>s, The maximum number of items is limited by <see cref="max_results"/></returns>
        public Task<List<TaxRate>> GetTaxRatesAsync(string linq_where_clause = "", int max_results = 0, bool use_cache = false)
        {
            return QueryItemsWithCaching<TaxRate>(
                 "TaxRates",
                 async (local_where_clause, local_max_results) =>
                 {
                     var tax_rates = await InvokeAsync<TaxRates>(
                         (api, options) =>
                         {
                             return api.GetTaxRatesAsyncWithHttpInfo
                             (
                                options.AccessToken,
                                options.TenantId,
                                local_where_clause.NullIfEmpty(),
                                null,
                                null
                            );
                         }).ConfigureAwait(false);

                     // Same limit as for accounts: 0 or below means all, otherwise the first
                     // max_results tax rates.
                     return (local_max_results <= 0) ? tax_rates._TaxRates : tax_rates._TaxRates?.Take(local_max_results).ToList();

                 },
                 linq_where_clause,
                 max_results,
                 use_cache);
        }

        /// <summary>
        /// Gets the tracking categories from Xero
        /// </summary>
        /// <param name="linq_where_clause">The optional Linq WHERE clause field name to filter the results by</param>
        /// <param name="max_results">The maximum number of results to return</param>
        /// <param name="use_cache">Caching - the cache holds the last list received from Xero and so reduces the amount transferred</param>
        /// <returns>List of <see cref="TrackingCategory"/>s, The maximum number of items is limited by <see cref="max_results"/></returns>
        public Task<List<TrackingCategory>> GetTrackingCategoriesAsync(string linq_where_clause, int max_results, bool use_cache)
        {
            return QueryItemsWithCaching<TrackingCategory>(
                "TrackingCategories",
                 async (local_where_clause, local_max_results) =>
                 {
                     var tracking_options = await InvokeAsync<TrackingCategories>(
                         (api, options) =>
                         {
                             return api.GetTrackingCategoriesAsyncWithHttpInfo
                             (
                                options.AccessToken,
                                options.TenantId,
                                local_where_clause.NullIfEmpty(),
                                null,
                                null
                             );
                         }
                     ).ConfigureAwait(false);

                     // Same limit as for accounts: 0 or below means all, otherwise the first
                     // max_results categories.
                     return (local_max_results <= 0) ? tracking_options._TrackingCategories : tracking_options._TrackingCategories?.Take(local_max_results).ToList();

                 },
                linq_where_clause,
                max_results,
                use_cache);
        }

        /// <summary>
        /// Gets the tracking categories options - this flattens the options from a series of <see cref="TrackingCategories"/>s into <see cref="TrackingOption"/>s.
        /// </summary>
        /// <param name="linq_where_clause">The optional Linq WHERE clause to filter the tracking categories by</param>
        /// <param name="max_results">The maximum number of results to return</param>
        /// <param name="use_cache">Caching - the cache holds the last list received from Xero and so reduces the amount transferred</param>
        /// <returns>List of <see cref="TrackingOption"/>s, The maximum number of items is limited by <see cref="max_results"/></returns>
        public async Task<List<TrackingOption>> GetTrackingCategoryOptionsAsync(string linq_where_clause, int max_results, bool use_cache)
        {
            // Asks for all categories (0) so that max_results limits the flattened options, not
            // the categories. For example, 3 categories with 4 options each and max_results 5
            // gives 5 options, not 12. The where clause filters the categories, not the options.
            // The same use_cache flag is passed on, so a cached category list also feeds this
            // method.
            var options = (await GetTrackingCategoriesAsync(linq_where_clause, 0, use_cache)
                .ConfigureAwait(false)).SelectMany((category) => { return category.Options; } );

            // 0 or a negative number means no limit. The result is a new list either way.
            return (max_results <= 0) ? options?.ToList() : options?.Take(max_results).ToList();
        }

        /// <summary>
        /// Gets the invoices from Xero
        /// </summary>
        /// <param name="linq_where_clause">The optional Linq WHERE clause field name to filter the results by</param>
        /// <param name="max_results">The maximum number of results to return</param>
        /// <param name="use_cache">Caching - the cache holds the last list received from Xero and so reduces the amount transferred</param>
        /// <returns>List of <see cref="Invoice"/>s, The maximum number of items is limited by <see cref="max_results"/></returns>
        public Task<List<Invoice>> GetInvoicesAsync(string linq_where_clause, int max_results, bool use_cache)
        {
            return QueryItemsWithCaching<Invoice>(
                "Invoices",
                async (local_where_clause, local_max_results) =>
                {
                    return await InvokeWithPagingAsync<Invoices, Invoice>(
                        (api, options) =>
                        {
                            // The filter goes to Xero, and the page number comes from the paging
                            // helper.
                            return api.GetInvoicesAsyncWithHttpInfo(
                                options.AccessToken,
                                options.TenantId,
                                null,
                                local_where_clause.NullIfEmpty(),
                                null,
                                null,
                                null,
                                null,
                                null,
                                options.Page);
                        },
                        (page_result) =>
                        {
                            return page_result._Invoices;
                        },
                        local_max_results).ConfigureAwait(false);
                },
                linq_where_clause,
                max_results,
                use_cache);
        }

        /// <summary>
        /// Gets the purchase orders from XERO
        /// </summary>
        /// <param name="linq_where_clause">The optional Linq WHERE clause field name to filter the results by</param>
        /// <param name="max_results">The maximum number of results to return</param>
        /// <param name="use_cache">Caching - the cache holds the last list received from Xero and so reduces the amount transferred</param>
        /// <returns>List of <see cref="PurchaseOrder"/>s, The maximum number of items is limited by <see cref="max_results"/></returns>
        public Task<List<PurchaseOrder>> GetPurchaseOrdersAsync(string linq_where_clause, int max_results, bool use_cache)
        {
            return QueryItemsWithCaching<PurchaseOrder>(
                "PurchaseOrders",
                async (local_where_clause, local_max_results) =>
                {
                    return await InvokeWithPagingAsync<PurchaseOrders, PurchaseOrder>(
                        (api, options) =>
                        {
                            // No where clause is passed here, so when the cache is off, the filter
                            // has no effect on purchase orders. Only max_results limits the
                            // result.
                            return api.GetPurchaseOrdersAsyncWithHttpInfo(
                                options.AccessToken,
                                options.TenantId,
                                null,
                                null,
                                null,
                                null,
                                null,
                                options.Page);
                        },
                        (page_result) =>
                        {
                            return page_result._PurchaseOrders;
                        },
                        local_max_results).ConfigureAwait(false);
                },
               linq_where_clause,
               max_results,
               use_cache);
        }

        /// <summary>
        /// Uploads an invoice PDF as an attachment
        /// </summary>
        /// <remarks>Should only be used on <see cref="Invoice"/> that are of type "ACCREC" and have status of Draft</remarks>
        /// <param name="invoice_id">The Xero ID of the invoice to load to</param>
        /// <param name="file_path">The file to upload ( PDF, PNG, JPEG and GIF file types are supported)</param>
        /// <returns>A value indicating whether the upload was successful or not</returns>
        public async Task<ApiResult> UploadInvoiceAttachmentAsync(Guid invoice_id, string file_path)
        {
            try
            {
                _logger.LogDebugMessage(LogLevel.Information, string.Format("Uploading invoice attachment: InvoiceId={0} File={1}", invoice_id, file_path));

                var file_name = Path.GetFileName(file_path);
                // The whole file is read into memory before the upload. A missing or unreadable
                // file throws, and the catch below turns that into a failed ApiResult.
                byte[] file_content = File.ReadAllBytes(file_path);

                await InvokeAsync<Attachments>(
                    (api, options) =>
                    {
                        return api.CreateInvoiceAttachmentByFileNameAsyncWithHttpInfo(
                            options.AccessToken,
                            options.TenantId,
                            invoice_id,
                            file_name,
                            false,
                            file_content);
                    }
                  ).ConfigureAwait(false);

                return new ApiResult() { Succeeded = true };

            }
            catch (Exception exception)
            {
                // Failures are logged and returned as a result rather than thrown, so callers must
                // check Succeeded.
                _logger.LogException(LogLevel.Error, exception);

                return new ApiResult() { Succeeded = false, ErrorMessage = exception.Message };
            }

        }

        /// <summary>
        /// Uploads a credit_note PDF as an attachment
        /// </summary>
        /// <param name="credit_note_id">The Xero ID of the credit note to load to</param>
        /// <param name="file_path">The file to upload ( PDF, PNG, JPEG and GIF file types are supported)</param>
        /// <returns>A value indicating whether the upload was successful or not</returns>
        public async Task<ApiResult> UploadCreditNoteAttachmentAsync(Guid credit_note_id, string file_path)
        {
            try
            {
                _logger.LogDebugMessage(LogLevel.Information, string.Format("Uploading invoice attachment: CreditNoteId={0} File={1}", credit_note_id, file_path));

                var file_name = Path.GetFileName(file_path);
                byte[] file_content = File.ReadAllBytes(file_path);

                await InvokeAsync<Attachments>(
                    (api, options) =>
                    {
                        return api.CreateCreditNoteAttachmentByFileNameAsyncWithHttpInfo(
                            options.AccessToken,
                            options.TenantId,
                            credit_note_id,
                            file_name,
                            false,
                            file_content);
                    }
                  ).ConfigureAwait(false);

                return new ApiResult() { Succeeded = true };

            }
            catch (Exception exception)
            {
                _logger.LogException(LogLevel.Error, exception);

                return new ApiResult() { Succeeded = false, ErrorMessage = exception.Message };
            }

        }

        /// <summary>
        /// Uploads a bank transaction PDF as an attachment
        /// </summary>
        /// <param name="bank_transaction_id">The Xero ID of the BankTranaction to load to</param>
        /// <param name="file_path">The file to upload ( PDF, PNG, JPEG and GIF file types are supported)</param>
        /// <returns>A value indicating whether the upload was successful or not</returns>
        public async Task<ApiResult> UploadBankTransactionAttachmentAsync(Guid bank_transaction_id, string file_path)
        {
            try
            {
                _logger.LogDebugMessage(LogLevel.Information, string.Format("Uploading invoice attachment: BankTransactionId={0} File={1}", bank_transaction_id, file_path));

                var file_name = Path.GetFileName(file_path);
                byte[] file_content = File.ReadAllBytes(file_path);

                await InvokeAsync<Attachments>(
                    (api, options) =>
                    {
                        return api.CreateBankTransactionAttachmentByFileNameAsyncWithHttpInfo(
                            options.AccessToken,
                            options.TenantId,
                            bank_transaction_id,
                            file_name,
                            file_content);
                    }
                  ).ConfigureAwait(false);

                return new ApiResult() { Succeeded = true };

            }
            catch (Exception exception)
            {
                _logger.LogException(LogLevel.Error, exception);

                return new ApiResult() { Succeeded = false, ErrorMessage = exception.Message };
            }

        }

        /// <summary>
        /// Creates an invoice object in xero
        /// </summary>
        /// <param name="invoice">The invoice in Xero which has the invoice data</param>
        /// <returns><see cref="ApiResult"/>, a value indicating whether the upload was successful or not</returns>
        public async Task<ApiResult<Invoice>> UploadInvoiceAsync(Invoice invoice)
        {
            try
            {
                _logger.LogDebugMessage(LogLevel.Information, "Uploading invoice entry");

                // Xero's create call takes a batch, so the single invoice is wrapped in a one-item
                // list. The first item returned is the created invoice.
                var invoices = new Invoices() { _Invoices = new List<Invoice>() { invoice } };

                var created_invoice = await InvokeAsync<Invoices>((api, options) =>
                {
                    return api.CreateInvoicesAsyncWithHttpInfo(
                        options.AccessToken,
                        options.TenantId,
                        invoices);
                }
                  ).ConfigureAwait(false);

                // Assumes the response contains at least one invoice. An empty list would make
                // First() throw, and the catch below would report that as a failure.
                return new ApiResult<Invoice>() { Succeeded = true, Value = created_invoice._Invoices.First() };
            }
            catch (Exception exception)
            {
                _logger.LogException(LogLevel.Error, exception);

                return new ApiResult<Invoice>() { Succeeded = false, ErrorMessage = exception.Message };
            }
        }

        /// <summary>
        /// Creates a bank transaction entry in Xero
        /// </summary>
        /// <param name="bank_transaction">The bank transaction to upload</param>
        /// <returns>A value indicating whether the upload was successful or not</returns>
        public async Task<ApiResult<BankTransaction>> UploadTransactionAsync(BankTransaction bank_transaction)
        {
            try
            {
                _logger.LogDebugMessage(LogLevel.Information, "Uploading transaction entry");

                // The single transaction is wrapped in a one-item batch, as the create endpoint
                // expects.
                var transactions = new BankTransactions() { _BankTransactions = new List<BankTransaction>() { bank_transaction } };

                var created_transactions = await InvokeAsync<BankTransactions>((api, options) =>
                {
                    return api.CreateBankTransactionsAsyncWithHttpInfo(
                        options.AccessToken,
                        options.TenantId,
                        transactions);
                }
                  ).ConfigureAwait(false);

                return new ApiResult<BankTransaction>() { Succeeded = true, Value = created_transactions._BankTransactions.First() };
            }
            catch (Exception exception)
            {
                _logger.LogException(LogLevel.Error, exception);

                return new ApiResult<BankTransaction>() { Succeeded = false, ErrorMessage = exception.Message };
            }
        }

        /// <summary>
        /// Uploads the transaction to Xero and then uploads the <see cref="attachment_file_path"/> as an attachment to the bank transaction
        /// </summary>
        /// <param name="bank_transaction">The bank transaction to upload</param>
        /// <param name="attachment_file_path">The file to attach to the bank transaction</param>
        /// <returns>The result of uploading the bank transaction</returns>
        public async Task<ApiResult<BankTransaction>> UploadTransactionWithAttachmentAsync(BankTransaction bank_transaction, string attachment_file_path)
        {
            try
            {
                var upload_result = await UploadTransactionAsync(bank_transaction).ConfigureAwait(false);

                // If the transaction entry uploaded successfully then upload the attachment
                if (upload_result.Succeeded)
                {
                    _logger.LogDebugMessage(LogLevel.Information, "Uploading attachment: {0}", attachment_file_path);

                    // Uses the ID Xero returned for the new transaction and falls back to the ID
                    // on the input. If neither is set, GetValueOrDefault gives Guid.Empty.
                    var bank_transaction_id = (upload_result.Value?.BankTransactionID ?? bank_transaction.BankTransactionID).GetValueOrDefault();
                    var file_name = Path.GetFileName(attachment_file_path);
                    byte[] file_content = File.ReadAllBytes(attachment_file_path);

                    await InvokeAsync<Attachments>(
                        (api, options) =>
                        {
                            return api.CreateBankTransactionAttachmentByFileNameAsyncWithHttpInfo(
                                options.AccessToken,
                                options.TenantId,
                                bank_transaction_id,
                                file_name,
                                file_content);
                        }
                      ).ConfigureAwait(false);
                }


                // On success this returns the result of the transaction upload; the attachment
                // call's result is not included.
                return upload_result;
            }
            catch (Exception exception)
            {
                _logger.LogException(LogLevel.Error, exception);

                return new ApiResult<BankTransaction>() { Succeeded = false, ErrorMessage = exception.Message };
            }
        }

        /// <summary>
        /// If queries the list of <see cref="T"/> using an optional "linq_where_clause" 
        /// </summary>
        /// <typeparam name="T">The type of lists to fetch</typeparam>
        /// <param name="cache_name">The name of the internal cache to use for the list</param>
        /// <param name="query_method">
        /// The method to call to retrieve all items from Xero. It should return all items, the 
        /// <see cref="XeroClientBase.InvokeWithPagingAsync{SDK_QUERY_RESULT, SDK_QUERY_RESULT_LIST_TYPE}(PagedRequestDelegate{SDK_QUERY_RESULT}, UnpackPageResultDelegate{SDK_QUERY_RESULT, SDK_QUERY_RESULT_LIST_TYPE}, int)"/> method
        /// will invoke the linq filtering so that there are no issues with pagination
        /// </param>
        /// <param name="linq_where_clause">
        /// The optional Linq WHERE clause to filter the list by. If the where clause is not specified, is NULL or is EMPTY then 
        /// all items are returned. The where clause can contact query details on attributes of the objects being returned. e.g. name = "My filter".
        /// The maximum number of items is limited by <see cref="max_results"/>
        /// </param>
        /// <param name="max_results">
        /// The maximum number of results to return. ``0`` indicates all.
        /// </param>
        /// <param name="use_cache">
        /// Indicates whether the items should be cached for a period. The cache will cache all items
        /// returned before applying filtering and uses <see cref="CACHE_LIFETIME"/>
        /// </param>
        /// <returns>Returns the list of items</returns>
        private async Task<List<T>> QueryItemsWithCaching<T>(string cache_name, QueryItemsDelegate<T> query_method, string linq_where_clause, int max_results, bool use_cache)
        {
            // Caching path. The cache always holds the full, unfiltered list, filled by calling
            // the query with an empty where clause and 0 (all items), so one cached list can
            // answer any later filter. The where clause is then applied in memory with
            // System.Linq.Dynamic rather than sent to Xero. max_results then limits the matching
            // items, with 0 or a negative number meaning all.
            if (use_cache)
            {
                // Get the cache to use
                var session_cache = _session.GetTenantCache(TenantId);

                // See if the cache already exists
                if (!session_cache.Contains(cache_name))
                {
                    // If not then create a list caching object and add it to the cache
                    var memory_cache = new MemoryCache<T>()
                    {
                        CacheLifetime = TimeSpan.FromMinutes(CACHE_LIFETIME),
                        RefreshMethod = () => Task.Run(() => query_method("", 0)).GetAwaiter().GetResult()
                    };

                    // Cache the full list of items
                    _logger.LogDebugMessage(LogLevel.Debug, "Adding cache: {0}", cache_name);
                    // The cache is keyed by cache_name inside the tenant's own cache, so different
                    // tenants never share a list. A second type using the same name in the same
                    // tenant would collide with it.
                    session_cache.Add(cache_name, memory_cache);
                }

                _logger.LogDebugMessage(LogLevel.Information, "Getting cache items: {0}", cache_name);

                // Get all the items in the cache
                var items = session_cache.GetItems<T>(cache_name);

                // With a null or empty where clause, the whole cached list is used as it is.
                if (!string.IsNullOrEmpty(linq_where_clause))
                {
                    _logger.LogDebugMessage(LogLevel.Information, "Where clause = {0}", linq_where_clause);

                    // Filter the items by the linq filter
                    items = items
                        .AsQueryable()
                        .Where(XeroUtility.FindMembers, linq_where_clause)
                        .ToList();
                }

                // 0 or a negative number means no limit.
                if (max_results > 0)
                {
                    items = items?.Take(max_results).ToList();
                }

                return items;
            }

            // Not using cache so just get from SDK and return them
            return await query_method(linq_where_clause, max_results).ConfigureAwait(false);
        }

        // Delegate for querying items. Passes in the Linq Where Clause and the maximum number of items to return and should return 
        // all items.
        private delegate Task<List<T>> QueryItemsDelegate<T>(string linq_where_clause, int max_results);

        /// <summary>
        /// Creates a <see cref="Contact"/>
        /// </summary>
        /// <param name="item">The <see cref="Contact"/>to create</param>
        /// <returns>An <see cref="ApiResult{T}"/> with the query result for the upload</returns>
        public async Task<ApiResult<Contact>> CreateContactAsync(Contact item)
        {
            try
            {
                // The single contact is wrapped in a one-item batch. The first contact returned is
                // the created one.
                var contacts = new Contacts
                {
                    _Contacts = new List<Contact>
                    {
                        item
                    }
                };

                var created_contact = await InvokeAsync<Contacts>(
                    (api, options) => api.CreateContactsAsyncWithHttpInfo(options.AccessToken, options.TenantId, contacts)
                ).ConfigureAwait(false);

                return new ApiResult<Contact>
                {
                    Succeeded = true,
                    Value = created_contact._Contacts.First()
                };
            }
            catch (Exception exception)
            {
                _logger.LogException(LogLevel.Error, exception);

                return new ApiResult<Contact>()
                {
                    Succeeded = false,
                    ErrorMessage = exception.Message
                };
            }
        }


        /// <summary>
        /// Creates a <see cref="CreditNote"/> object in xero
        /// </summary>
        /// <param name="credit_note">The <see cref="CreditNote"/> to create</param>
        /// <returns><see cref="ApiResult"/>, a value indicating whether the upload was successful or not</returns>
        public async Task<ApiResult<CreditNote>> UploadCreditNoteAsync(CreditNote credit_note)
        {
            try
            {
                _logger.LogDebugMessage(LogLevel.Information, "Uploading credit note entry");

                // The single credit note is wrapped in a one-item batch, and the first one
                // returned is the created note.
                var credit_nodes = new CreditNotes() { _CreditNotes = new List<CreditNote>() { credit_note } };

                var created_credit_note = await InvokeAsync<CreditNotes>((api, options) =>
                {
                    return api.CreateCreditNotesAsyncWithHttpInfo(
                        options.AccessToken,
                        options.TenantId,
                        credit_nodes);
                }
                  ).ConfigureAwait(false);

                return new ApiResult<CreditNote>() { Succeeded = true, Value = created_credit_note._CreditNotes.First() };
            }
            catch (Exception exception)
            {
                _logger.LogException(LogLevel.Error, exception);

                return new ApiResult<CreditNote>() { Succeeded = false, ErrorMessage = exception.Message };
            }
        }

        /// <summary>
        /// Returns a list of <see cref="Organisation"/>s from the connection 
        /// </summary>
        /// <returns>List of Organisations (normally only one)</returns>
        public async Task<List<Organisation>> GetOrganisationsAsync()
        {
            // Unlike the create methods, this call has no try/catch, so any exception reaches the
            // caller.
            var query_result = await InvokeAsync<Organisations>((api, options) =>
            {
                return api.GetOrganisationsAsyncWithHttpInfo(options.AccessToken, options.TenantId);
            }).ConfigureAwait(false);

            return query_result._Organisations;
        }

        /// <summary>
        /// Creates a <see cref="Payment"/> entry in Xero
        /// </summary>
        /// <param name="payment">The payment entry to upload</param>
        /// <returns>A value indicating whether the upload was successful or not</returns>
        public async Task<ApiResult<Payment>> UploadPaymentAsync(Payment payment)
        {
            try
            {
                _logger.LogDebugMessage(LogLevel.Information, "Uploading payment entry");

                var request = payment;

                // A payment is sent on its own, not in a batch, but the response is still a list,
                // and its first entry is taken.
                var created_payment = await InvokeAsync<Payments>((api, options) =>
                {
                    return api.CreatePaymentAsyncWithHttpInfo(
                        options.AccessToken,
                        options.TenantId,
                        request);
                }
                  ).ConfigureAwait(false);

                return new ApiResult<Payment>() { Succeeded = true, Value = created_payment._Payments.First() };
            }
            catch (Exception exception)
            {
                _logger.LogException(LogLevel.Error, exception);

                return new ApiResult<Payment>() { Succeeded = false, ErrorMessage = exception.Message };
            }
        }
    }
}
