/*
 * Wraps each PEPPOL service call in CallAsync, which turns its outcome into a ClientResult: the
 * value on success, Unauthorised for an ApiException with status 401, and Error for any other
 * ApiException. The list calls fetch suppliers and the new purchase invoices and credit notes, the
 * by-id calls fetch one document in full, and DownloadFileAsync streams a PDF to disk. Exceptions
 * of any other type pass through CallAsync to the caller.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Read = PriraTor.Connectors.Bellerio.PEPPOL.ApiModels.Read;

namespace PriraTor.Connectors.Bellerio.PEPPOL.ApiClients;

/// <summary>
/// The Bellerio PEPPOL API calls of the connector, on the JSON HTTP client; an HTTP error status comes back as an
/// Unauthorised (401) or Error result with the ApiException's message.
/// </summary>
public class PeppolClient : JsonHttpClient
{
    public PeppolClient(Uri base_uri, ILogger logger, AuthenticationHandler authentication_handler)
        : base(base_uri, logger, authentication_handler)
    {
    }

    public Task<ClientResult<List<Read.Supplier>>> GetSuppliersAsync(CancellationToken cancellation_token = default)
    {
        return CallAsync(() => GetAsync<List<Read.Supplier>>("api/suppliers", cancellation_token));
    }

    public Task<ClientResult<List<Read.PurchaseInvoiceDetails>>> GetNewPurchaseInvoicesAsync(CancellationToken cancellation_token = default)
    {
        return CallAsync(() => GetAsync<List<Read.PurchaseInvoiceDetails>>("api/purchase-invoices/new", cancellation_token));
    }

    public Task<ClientResult<Read.PurchaseInvoiceDetails>> GetPurchaseInvoiceByIdAsync(string id, CancellationToken cancellation_token = default)
    {
        // Escaping keeps the id one path segment, so an id of "a/b" is sent as "a%2Fb". A null id
        // throws ArgumentNullException inside the call, which CallAsync does not catch.
        return CallAsync(() => GetAsync<Read.PurchaseInvoiceDetails>("api/purchase-invoices/" + Uri.EscapeDataString(id), cancellation_token));
    }

    public Task<ClientResult<List<Read.PurchaseCreditNoteDetails>>> GetNewPurchaseCreditNotesAsync(CancellationToken cancellation_token = default)
    {
        return CallAsync(() => GetAsync<List<Read.PurchaseCreditNoteDetails>>("api/purchase-credit-notes/new", cancellation_token));
    }

    public Task<ClientResult<Read.PurchaseCreditNoteDetails>> GetPurchaseCreditNoteByIdAsync(string id, CancellationToken cancellation_token = default)
    {
        return CallAsync(() => GetAsync<Read.PurchaseCreditNoteDetails>("api/purchase-credit-notes/" + Uri.EscapeDataString(id), cancellation_token));
    }

    /// <summary>Saves the PDF at pdf_data (an address relative to the service URL) as a new file at path.</summary>
    public Task<ClientResult<string>> DownloadFileAsync(string pdf_data, string path, CancellationToken cancellation_token)
    {
        return CallAsync(async () =>
        {
            // FileMode.CreateNew throws an IOException when path already exists, and that
            // exception leaves CallAsync uncaught.
            using (var source = await GetStreamAsync(pdf_data, cancellation_token).ConfigureAwait(false))
            using (var target = new FileStream(path, FileMode.CreateNew))
            {
                // Copies in 81920-byte chunks, and the using closes the target before path is
                // returned.
                await source.CopyToAsync(target, 81920, cancellation_token).ConfigureAwait(false);
            }
            return path;
        });
    }

    private async Task<ClientResult<T>> CallAsync<T>(Func<Task<T>> call)
    {
        try
        {
            return ClientResult<T>.Ok(await call().ConfigureAwait(false));
        }
        catch (ApiException ex)
        {
            // Only an ApiException becomes a result. Its message is logged as a warning and is
            // also the result's error text.
            Logger.LogWarning(ex.Message);
            return ex.StatusCode == HttpStatusCode.Unauthorized ? ClientResult<T>.Unauthorised(ex.Message) : ClientResult<T>.Error(ex.Message);
        }
    }
}
