/*
 * Finds where a RALROTRO upload goes when it is distributed by transaction reference, and what the
 * document is called. Execute first looks for the single open file with that transaction reference
 * in the document type's default catalogue. It then walks down the document type's
 * DefaultFileSubFolder path beneath that file. Finally it passes the container it reached to
 * DocumentNameFormatter to build the name. Each lookup throws instead of returning null when
 * nothing suitable is found.
 */
using PriraTor.ObjectiveEcmApi;
using PriraTor.ObjectiveEcmApi.Extensions;
using PriraTor.ObjectiveEcmApi.Models.Requests;
using PriraTor.ObjectiveEcmApi.Models.Responses;
using Microsoft.Extensions.Logging;
using System.Linq;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Threading;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Ralrotro.Upload;

internal class RalrotroFileDistribution
{
    private readonly ILogger _logger;
    private readonly EcmHttpClient _client;
    private readonly TypeDefinitionRepository _typeDefinitionRepository;

    public const string SCANNER_BATCH_NAME = "DMB";

    public RalrotroFileDistribution(ILogger logger, EcmHttpClient client, TypeDefinitionRepository type_definition_repository)
    {
        _logger = logger;
        _client = client;
        _typeDefinitionRepository = type_definition_repository;
    }
    
    /// <summary>
    /// The first element is the deepest container reached, not always the file: it is the matched
    /// file when there is no sub folder path, and the last sub folder found otherwise. The name is
    /// formatted against that same container, so the file lookup and the sub folder walk must
    /// finish before formatting.
    /// </summary>
    public async Task<(ResponseRef ref_file, string document_name)> Execute(RalrotroFileDistributionOptions options, CancellationToken cancellation_token)
    {
        _logger.LogInformation("Search for file by transaction reference '{TransactionReference}'", options.TransactionReference);
        var file = await FindFileByTransactionReference(options.DocumentType.DefaultFileType, options.TransactionReference, cancellation_token).ConfigureAwait(false);
        _logger.LogInformation("RALROTRO File ID = {FileId}", file.Id);

        var parent = await GetFileSubFolderOrSelf(file, options.DocumentType, cancellation_token).ConfigureAwait(false);

        var document_name_arguments = new DocumentNameFormatArguments
        {
            FreeText = options.DocumentNameFreeText,
            TransactionReference = options.TransactionReference,
        };
        var document_name_formatter = new DocumentNameFormatter(_logger, _client, parent, options.DocumentType);
        var document_name = await document_name_formatter.Format(document_name_arguments, cancellation_token).ConfigureAwait(false);

        return (parent, document_name);
    }

    /// <summary>
    /// Matches only file objects whose catalogue equals the given id, whose Transaction Reference
    /// matches exactly and whose date closed is blank, so closed files are not returned. Exactly
    /// one hit is required: zero hits or more than one hit throws.
    /// </summary>
    private async Task<ResponseRef> FindFileByTransactionReference(string file_catalogue_id, string transaction_reference, CancellationToken cancellation_token)
    {
        // Metadata query notes:
        //   RALROTRO column names use spaces, e.g. "catalogue", "Transaction Reference", "date closed".
        //   Only file objects will have the "Transaction Reference" attribute so we don't need to restrict by object type
        var file_object_type = await _typeDefinitionRepository.GetDefinitionByName("file").ConfigureAwait(false);

        // With the cap at 2, a HitCount of 2 throws as a duplicate and a HitCount of 1 returns
        // Hits[0].
        var search = await new AdvancedSearchRequestBuilder(_logger, _client)
            .SetObjectTypes(new[] { file_object_type })
            .SetMetadataQuery($"\"catalogue\" \"is\" \"{file_catalogue_id}\" and \"Transaction Reference\" \"is exactly\" \"{transaction_reference}\" and \"date closed\" \"is blank\" \"\"")
            .SetMaxResults(2)   // We only want enough results to ensure there is only 1 file
            .BuildAsync()
            .ConfigureAwait(false);

        // The first page either returns or throws, so the loop body runs at most once. The throw
        // after the loop covers a search that yields no pages at all.
        await foreach (var page in _client.AdvancedSearch(search, 50).WithCancellation(cancellation_token).ConfigureAwait(false))
        {
            _logger.LogInformation("File search returned {Count} hits", page.Content.HitCount);

            if (page.Content.HitCount == 0)
                throw new Exception($"Could not find RALROTRO file with number '{transaction_reference}'");
            if (page.Content.HitCount > 1)
                throw new Exception($"Found more than 1 RALROTRO file with number '{transaction_reference}'");

            return (page.Content.Hits[0].Result);
        }

        throw new Exception($"Could not find RALROTRO file with number '{transaction_reference}'");
    }

    /// <summary>
    /// Splits the path on backslashes, drops empty segments and goes down one level per segment.
    /// For example '\A\\B\' gives [A, B], so the result is child B of child A of the file. A null,
    /// empty or backslash-only path returns the file unchanged.
    /// </summary>
    private async Task<ResponseRef> GetFileSubFolderOrSelf(ResponseRef file, DocumentType document_type, CancellationToken cancellation_token)
    {
        _logger.LogInformation("DefaultFileSubFolder = {SubFolder}", document_type.DefaultFileSubFolder);

        var sub_folder_names = document_type.DefaultFileSubFolder?.Split(new[] { '\\' }, StringSplitOptions.RemoveEmptyEntries) ?? Array.Empty<string>();
        if (!sub_folder_names.Any())
            return file;

        var parent = file;
        foreach (var sub_folder_name in sub_folder_names)
        {
            _logger.LogInformation("Searching for sub folder with name '{Name}'. ParentId={ParentId}", sub_folder_name, parent.Id);
            var sub_folder = await FindChildByName(parent, sub_folder_name, cancellation_token).ConfigureAwait(false);
            _logger.LogInformation("Found sub folder: Id={Id} Type={Type}", sub_folder.Id, sub_folder.Type);
            parent = sub_folder;
        }

        return parent;
    }

    /// <summary>
    /// Only a folder or a file can be searched; any other parent type throws ArgumentException.
    /// Children are read in pages of 50 until the first name that matches ignoring case under the
    /// current culture. Among duplicate names, the earliest listed child wins.
    /// </summary>
    private async Task<ResponseRef> FindChildByName(ResponseRef parent, string search_for_name, CancellationToken cancellation_token)
    {
        ConfiguredCancelableAsyncEnumerable<IPageResult<IList<ResponseRef>>> children = parent switch
        {
            ResponseFolder folder => _client.GetFolderChildren(folder.Id, 50).WithCancellation(cancellation_token),
            ResponseFile file => _client.GetFileChildren(file.Id, 50).WithCancellation(cancellation_token),
            _ => throw new ArgumentException("Parent container must be of type folder or file. Id=" + parent.Id + " Type=" + parent.Type)
        };

        await foreach (var page in children.ConfigureAwait(false))
        {
            foreach (var reference in page.Content)
            {
                if (string.Equals(reference.GetName(), search_for_name, StringComparison.CurrentCultureIgnoreCase))
                    return reference;
            }
        }

        throw new Exception("Could not find child folder with name '" + search_for_name + "'. ParentId=" + parent.Id);
    }
}
