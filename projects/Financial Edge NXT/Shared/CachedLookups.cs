/*
 * Loads accounts payable lookup lists at most once per session and keeps them in the session cache
 * under string keys, so later calls return the stored list instead of calling the API. On a miss,
 * each method blocks on the async call, wraps the result in a MemoryCache, adds it, and then reads
 * the items back with GetItems.
 */
using System.Collections.Generic;
using PriraTor.Connectors.FinancialEdgeNxt.SkyApi.AccountsPayable;

namespace PriraTor.Connectors.FinancialEdgeNxt.Shared
{
    static class CachedLookups
    {
        public static List<CustomFieldOptions> GetInvoiceCustomFields(AccountsPayableApi client)
        {
            var key = "InvoiceCustomFields";
            if (!client.Session.Cache.Contains(key))
            {
                var cached = new Sdk.Cache.MemoryCache<CustomFieldOptions>();

                // The custom field call returns a response whose list is in Results, while the two
                // transaction code calls return the list itself. If the call throws, nothing is
                // added, so the next call tries again.
                cached.Items = client.InvoiceCustomFieldListAsync().GetAwaiter().GetResult().Results;

                client.Session.Cache.Add(key, cached);
            }

            return client.Session.Cache.GetItems<CustomFieldOptions>(key);
        }

        public static List<TransactionCode> GetTransactionCodes(AccountsPayableApi client)
        {
            var key = "TransactionCodes";
            if (!client.Session.Cache.Contains(key))
            {
                var cached = new Sdk.Cache.MemoryCache<TransactionCode>();

                cached.Items = client.TransactionCodeListAsync().GetAwaiter().GetResult();

                client.Session.Cache.Add(key, cached);
            }

            return client.Session.Cache.GetItems<TransactionCode>(key);
        }

        public static List<TransactionCodeValue> GetTransactionCodeValues(int transaction_code_id, AccountsPayableApi client)
        {
            // The key carries the code id, so id 12 gives "TransactionCodes/12/Values". Each code
            // therefore gets its own entry, separate from the "TransactionCodes" list.
            var key = $"TransactionCodes/{transaction_code_id}/Values";
            if (!client.Session.Cache.Contains(key))
            {
                var cached = new Sdk.Cache.MemoryCache<TransactionCodeValue>();

                cached.Items = client.TransactionCodeValueListAsync(transaction_code_id).GetAwaiter().GetResult();

                client.Session.Cache.Add(key, cached);
            }

            return client.Session.Cache.GetItems<TransactionCodeValue>(key);
        }
    }
}
