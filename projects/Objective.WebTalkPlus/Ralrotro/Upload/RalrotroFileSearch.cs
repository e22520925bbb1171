/*
 * Turns a backslash-separated file reference into an ECM location. The reference holds a file
 * number followed by folder names. Parse splits and normalises the reference into a file number
 * and a list of folder segments. Execute then finds the single file whose "file number" metadata
 * matches exactly. From there it walks down one child per segment, matching each name
 * case-insensitively after correcting known misspellings. The returned reference is the deepest
 * container reached.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using PriraTor.Connectors.ObjectiveWebTalkPlus.Ralrotro.Services;
using JetBrains.Annotations;
using PriraTor.ObjectiveEcmApi;
using PriraTor.ObjectiveEcmApi.Extensions;
using PriraTor.ObjectiveEcmApi.Models.Requests;
using PriraTor.ObjectiveEcmApi.Models.Responses;
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Ralrotro.Upload;

////////////////////////////////////////////////////////////////////
/// POCO Models
////////////////////////////////////////////////////////////////////

[UsedImplicitly]
internal class ElrilioFileSearchOptions
{
    public required string FileNumber { get; init; }
    public required IReadOnlyList<string> FolderSegments { get; init; }

    /// <summary>
    /// Requires exactly three backslash-separated parts. For example, "2511-2969\Central -
    /// Inward\Central - Inquires" gives FileNumber "2969" and FolderSegments ["Central - Inward",
    /// "Central - Inquires"].
    /// </summary>
    public static ElrilioFileSearchOptions Parse(string input)
    {
        // e.g. 2511-2969\Central - Inward\Central - Inquires
            
        var segments = input.Split('\\');

        if (segments.Length != 3)
        {
            throw new FormatException($"RALROTRO file number search is formatted incorrectly. Input='{input}'");
        }
            
        return new ElrilioFileSearchOptions
        {
            FileNumber = ExtractFileNumber(segments[0]),
            FolderSegments = segments.Skip(1).ToArray()
        };
    }

    /// <summary>
    /// Drops everything up to the first hyphen and then picks one of three shapes. For example,
    /// "X-1-2660-2013" becomes "1-2660/2013", and "X-00204" becomes "204". An input with no hyphen
    /// leaves nothing after the prefix and throws FormatException.
    /// </summary>
    private static string ExtractFileNumber(string input)
    {
        // strip prefix e.g. ELRILIO-
        var numbers = input.Split('-').Skip(1).ToArray();

        if (numbers.Length == 0)
        {
            throw new FormatException($"RALROTRO file number is formatted incorrectly. Input={input}");
        }

        // A leading "1" marks the older form, which is rebuilt from the next three pieces as
        // number-number/number.
        if (numbers[0] == "1")
        {
            // old file number, including hyphen:
            // e.g. 1-2660/2013
            return $"{numbers[0]}-{numbers[1]}/{numbers[2]}";
        }

        if (numbers[0].Contains("//"))
        {
            return numbers[0];
        }
            
        // strip leading zeroes
        // e.g. 00204 -> 204
        return numbers[0].TrimStart('0');
    }
}

////////////////////////////////////////////////////////////////////
/// File Searching and Navigation
////////////////////////////////////////////////////////////////////

[UsedImplicitly]
internal class ElrilioFileSearch
{
    private readonly ILogger _logger;
    private readonly EcmHttpClient _client;
    private readonly TypeDefinitionRepository _type_definition_repository;

    public ElrilioFileSearch(ILogger logger, EcmHttpClient client, TypeDefinitionRepository type_definition_repository)
    {
        _logger = logger;
        _client = client;
        _type_definition_repository = type_definition_repository;
    }

    /// <summary>
    /// Each matched child becomes the parent for the next segment, so the segments must be given
    /// top-down. With an empty segment list, the file itself is returned.
    /// </summary>
    public async Task<ResponseRef> Execute(ElrilioFileSearchOptions options, CancellationToken cancellation_token)
    {
        _logger.LogInformation("Searching for RALROTRO file number {FileNumber}", options.FileNumber);
        
        var file = await FindFileByNumber(options.FileNumber, cancellation_token).ConfigureAwait(false);

        _logger.LogInformation("Found file: Id={Id}", file.Id);

        foreach (var sub_folder_name in options.FolderSegments)
        {
            // The typo fix compares the whole segment, so "Central - Inquires" is passed through
            // unchanged; only a segment that is exactly "inquires" (ignoring case) is rewritten.
            var fixed_sub_folder_name = FixSubFolderTypo(sub_folder_name);

            _logger.LogInformation("Searching for sub folder with name '{Name}'. ParentId={ParentId}", fixed_sub_folder_name, file.Id);
            
            var folder = await FindChildByName(file, fixed_sub_folder_name, cancellation_token)
                .ConfigureAwait(false);
            
            _logger.LogInformation("Found sub folder: Id={Id} Type={Type}", folder.Id, folder.Type);

            file = folder;
        }

        return file;
    }

    /// <summary>
    /// The search uses the "file" type definition and an exact metadata match on "file number".
    /// </summary>
    private async Task<ResponseRef> FindFileByNumber(string file_number, CancellationToken cancellation_token)
    {
        var file_type = await _type_definition_repository.GetDefinitionByName("file").ConfigureAwait(false);
        
        var search_options = await new AdvancedSearchRequestBuilder(_logger, _client)
            .SetObjectTypes(new[] { file_type })
            .SetMetadataQuery($"\"file number\" \"is exactly\" \"{file_number}\"")
            .SetMaxResults(2)
            .BuildAsync().ConfigureAwait(false);

        ResponseRef? result = null;
        
        // Zero hits or more than one hit throws immediately. If every page passes, the first hit
        // of the last page is kept. If the search yields no pages at all, result stays null and
        // the exception at the end is thrown.
        await foreach (var page in _client.AdvancedSearch(search_options).WithCancellation(cancellation_token).ConfigureAwait(false))
        {
            _logger.LogInformation("File search returned {Count} hits", page.Content.HitCount);
            if (page.Content.HitCount == 0)
            {
                throw new Exception($"Could not find RALROTRO file with number '{file_number}'");
            }

            if (page.Content.HitCount > 1)
            {
                throw new Exception($"Found more than 1 RALROTRO file with number '{file_number}'");
            }

            result = page.Content.Hits[0].Result;
        }

        if (result is not null)
        {
            return result;
        }
        
        throw new Exception($"Could not find RALROTRO file with number '{file_number}'");
    }

    /// <summary>
    /// Folders and files have separate child endpoints, so the parent's runtime type picks the
    /// call, and any other type throws ArgumentException. Pages are fetched lazily with 50 as the
    /// params argument.
    /// </summary>
    private async Task<ResponseRef> FindChildByName(
        ResponseRef parent, string search_for_name, CancellationToken cancellation_token)
    {
        // fetch paginated results from server
        var children = parent switch
        {
            ResponseFolder _ => _client.GetFolderChildren(parentId: parent.Id, @params: 50)
                .WithCancellation(cancellation_token)
                .ConfigureAwait(false),
            ResponseFile _ => _client.GetFileChildren(parentId: parent.Id, @params: 50)
                .WithCancellation(cancellation_token)
                .ConfigureAwait(false),
            _ => throw new ArgumentException($"Parent container must be of type folder or file. Id={parent.Id} Type={parent.Type}")
        };
            
        // Iterate over matching children
        await foreach (var page in children)
        {
            foreach (var child in page.Content)
            {
                // Matching ignores case using the current culture. The first match returns
                // immediately, so later pages are never requested and later duplicates are
                // ignored.
                if (string.Equals(child.GetName(), search_for_name, StringComparison.CurrentCultureIgnoreCase))
                {
                    return child;
                }
            }
        }
            
        // Reached only after every page has been read without a match.
        throw new Exception($"Could not find child folder with name '{search_for_name}'. ParentId={parent.Id}");
    }

    /// <summary>
    /// Maps three known misspellings to the names that exist on the server: "enquiries" and
    /// "inquires" become "inquiries", and "err" becomes "eer". Each rewrite is logged as a warning,
    /// and the result is lower case whatever the input's case.
    /// </summary>
    private string FixSubFolderTypo(string sub_folder_name)
    {
        switch (sub_folder_name)
        {
            case var _ when sub_folder_name.Equals("enquiries", StringComparison.CurrentCultureIgnoreCase):
                _logger.LogWarning("Converting folder typo 'enquiries' to 'inquiries'");
                return "inquiries";
            case var _ when sub_folder_name.Equals("inquires", StringComparison.CurrentCultureIgnoreCase):
                _logger.LogWarning("Converting folder typo 'inquires' to 'inquiries'");
                return "inquiries";
            case var _ when sub_folder_name.Equals("err", StringComparison.CurrentCultureIgnoreCase):
                _logger.LogWarning("Converting folder typo 'err' to 'eer'");
                return "eer";
            // Any other name is returned as given, and its case is handled later by the
            // case-insensitive child match.
            default:
                return sub_folder_name;
        }
    }
}
