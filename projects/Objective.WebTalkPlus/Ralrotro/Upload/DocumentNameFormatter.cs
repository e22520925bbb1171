/*
 * Builds a document name from a document type's naming format and checks it against documents
 * already held in a parent folder or file. Format substitutes the free text and transaction
 * reference and tidies the hyphens. It then tries unique numbers 00 to 09 in turn, asking
 * CheckDocumentNameAlreadyExists each time, and returns the first name not already taken.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using PriraTor.ObjectiveEcmApi;
using PriraTor.ObjectiveEcmApi.Extensions;
using PriraTor.ObjectiveEcmApi.Models.Responses;
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Ralrotro.Upload;

internal class DocumentNameFormatter
{
    /// <summary>
    /// Limits the unique-number search to 00 through 09.
    /// </summary>
    private const int MAX_NAME_RETRIES = 10;
    private readonly ILogger _logger;
    private readonly EcmHttpClient _client;
    private readonly ResponseRef _parent;
    private readonly DocumentType _documentType;

    public DocumentNameFormatter(ILogger logger, EcmHttpClient client, ResponseRef parent, DocumentType document_type)
    {
        _logger = logger;
        _client = client;
        _parent = parent;
        _documentType = document_type;
    }

    public async Task<string> Format(
        DocumentNameFormatArguments arguments,
        CancellationToken cancellation_token)
    {
        _logger.LogInformation(
            "Name Format = {NameFormat}",
            _documentType.NamingFormat
        );

        // No name format configured - use freetext entry...
        if (string.IsNullOrEmpty(_documentType.NamingFormat))
        {
            if (string.IsNullOrEmpty(arguments.FreeText))
            {
                _logger.LogWarning("Document type naming format and user entered document name are both blank");
                throw new Exception("A document name must be entered as the selected Document Type does not have a designated name format");
            }

            return arguments.FreeText;
        }

        // Placeholders are replaced before hyphens are tidied, so blank values leave no stray
        // separators. For example, with format "{free text}-{file-transaction reference}", empty
        // free text and reference "TR1", the result "-TR1" becomes "TR1".
        string name_format = _documentType.NamingFormat.Replace("{free text}", arguments.FreeText);
        name_format = name_format.Replace("{file-transaction reference}", arguments.TransactionReference);
        name_format = Regex.Replace(name_format, "-+", "-", RegexOptions.IgnoreCase);
        // Removes one hyphen at each end; after the collapse above, no longer run can remain
        // there.
        name_format = Regex.Replace(name_format, "^-|-$", "", RegexOptions.IgnoreCase);

        // A format that reduces to nothing falls back to the free text, and fails only when that
        // is blank too.
        if (string.IsNullOrEmpty(name_format))
        {
            if (string.IsNullOrEmpty(arguments.FreeText))
            {
                _logger.LogWarning("Formatted document name is blank");
                throw new Exception("Formatted document name is blank");
            }

            return arguments.FreeText;
        }

        // Numbers are padded to two digits, so attempt 3 yields "03". If the format has no
        // unique-number placeholder, every attempt checks the same name, so a taken name fails
        // after ten queries.
        int unique_number = 0;
        while (unique_number < MAX_NAME_RETRIES)
        {
            _logger.LogDebug("Checking if document name unique number '{UniqueNumber}' is available", unique_number);

            string formatted_document_name = name_format.Replace("{unique number#00}", unique_number.ToString("00"));
            bool exists = await CheckDocumentNameAlreadyExists(formatted_document_name, cancellation_token).ConfigureAwait(false);

            if (!exists)
            {
                _logger.LogInformation("Document Name has been formatted to: {Name}", formatted_document_name);
                return formatted_document_name;
            }

            unique_number++;
        }

        _logger.LogWarning("The specified document name cannot be formatted. No more unique numbers available");
        throw new Exception("The specified document name cannot be formatted. No more unique numbers available");
    }

    /// <summary>
    /// Returns true as soon as any ResponseEDocument child of the parent has the name, compared
    /// case-insensitively under the current culture; other kinds of children are ignored. Children
    /// are read page by page, with 50 passed to the paged listing, and every page is scanned before
    /// returning false. A parent that is neither a folder nor a file throws ArgumentException.
    /// </summary>
    private async Task<bool> CheckDocumentNameAlreadyExists(string document_name, CancellationToken cancellation_token)
    {
        ConfiguredCancelableAsyncEnumerable<IPageResult<IList<ResponseRef>>> results_task;

        switch (_parent)
        {
            case ResponseFolder:
                results_task = _client.GetFolderChildren(_parent.Id, 50).WithCancellation(cancellation_token);
                break;

            case ResponseFile:
                results_task = _client.GetFileChildren(_parent.Id, 50).WithCancellation(cancellation_token);
                break;

            default:
                throw new ArgumentException($"Parent container must be of type folder or file. Id={_parent.Id} Type={_parent.Type}");
        }

        await foreach (var page in results_task.ConfigureAwait(false))
        {
            foreach (var item in page.Content)
            {
                if (item is ResponseEDocument && string.Equals(item.GetName(), document_name, StringComparison.CurrentCultureIgnoreCase))
                {
                    _logger.LogDebug("Found document {Id} with matching name '{Name}' in container {ParentId}", item.Id, item.GetName(), _parent.Id);
                    return true;
                }
            }
        }

        return false;
    }
}
