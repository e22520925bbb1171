/*
 * Decides where an uploaded RALROTRO document goes and under which name and document type. Execute
 * first resolves the optional scanner batch, then the document type, searching only the batch's
 * types when a batch was found. It then picks one distribution route from the options: file
 * distribution by transaction reference, workgroup distribution or ELRILIO file search. Each route
 * hands off to its injected service and wraps the outcome in a RalrotroUploadResult that also
 * carries the resolved document type.
 */
using PriraTor.Connectors.ObjectiveWebTalkPlus.Ralrotro.Exceptions;
using PriraTor.Connectors.ObjectiveWebTalkPlus.Ralrotro.Services;
using Microsoft.Extensions.Logging;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Ralrotro.Upload;

internal class RalrotroUploadHandler
{
    private readonly ILogger _logger;
    private readonly DocumentTypeService _documentTypeService;
    private readonly ScannerBatchService _scannerBatchService;
    private readonly RalrotroFileDistribution _fileDistributionService;
    private readonly RalrotroWorkgroupDistribution _workgroupDistributionService;
    private readonly ElrilioFileSearch _elrilioFileSearchService;

    public RalrotroUploadHandler(
        ILogger logger,
        DocumentTypeService document_type_service,
        ScannerBatchService scanner_batch_service,
        RalrotroFileDistribution file_distribution_service,
        RalrotroWorkgroupDistribution workgroup_distribution_service,
        ElrilioFileSearch elrilio_file_search_service)
    {
        _logger = logger;
        _documentTypeService = document_type_service;
        _scannerBatchService = scanner_batch_service;
        _fileDistributionService = file_distribution_service;
        _workgroupDistributionService = workgroup_distribution_service;
        _elrilioFileSearchService = elrilio_file_search_service;
    }

    /// <summary>
    /// Routes are tried in a fixed order and only the first that applies runs. For example, with
    /// both TransactionReference and WorkgroupName set, file distribution is used and the workgroup
    /// is ignored. FileNumber counts only when neither of those is set. The scanner batch is
    /// resolved before the document type because it narrows the type lookup.
    /// </summary>
    public async Task<RalrotroUploadResult> Execute(RalrotroUploadOptions options, CancellationToken cancellation_token)
    {
        // Find RALROTRO scanner batch
        ScannerBatch? scanner_batch = null;
        if (!string.IsNullOrEmpty(options.ScannerBatchName))
        {
            scanner_batch = await _scannerBatchService.FindByName(options.ScannerBatchName).ConfigureAwait(false); // DMB
            _logger.LogInformation("Scanner Batch ID = {Id}", scanner_batch.Id);
        }

        // Find RALROTRO document type
        DocumentType? document_type = null;
        if (!string.IsNullOrEmpty(options.DocumentTypeName))
        {
            document_type = await GetDocumentTypeByName(scanner_batch, options.DocumentTypeName).ConfigureAwait(false);
            _logger.LogInformation("RALROTRO Document Type ID = {Id}", document_type.Id);
        }

        // Handle RALROTRO distribution options:
        //   'Regular' file distribution using a transaction reference
        //   Search for RALROTRO workgroup
        //   Search for ELRILIO file

        if (!string.IsNullOrEmpty(options.TransactionReference))
            return await HandleFileDistribution(options, document_type, cancellation_token).ConfigureAwait(false);

        if (!string.IsNullOrEmpty(options.WorkgroupName))
            return await HandleWorkgroupDistribution(options, document_type, scanner_batch, cancellation_token).ConfigureAwait(false);

        if (options.FileNumber != null)
            return await HandleElrilioFileSearch(options, document_type, cancellation_token).ConfigureAwait(false);

        // When no route option is set, the free text becomes the name and Parent stays null. The
        // document type may be null here as well.
        return new RalrotroUploadResult
        {
            DocumentName = options.DocumentNameFreeText
            ,
            DocumentType = document_type
            ,
            Parent = null
        };
    }

    /// <summary>
    /// Unlike the file and workgroup routes, this route accepts a null document type and keeps the
    /// free text name unchanged. FileNumber can carry the null-forgiving operator because Execute
    /// calls this only when FileNumber is not null.
    /// </summary>
    private async Task<RalrotroUploadResult> HandleElrilioFileSearch(RalrotroUploadOptions options, DocumentType? document_type, CancellationToken cancellation_token)
    {
        _logger.LogInformation("Using ELRILIO file search");

        var ref_file = await _elrilioFileSearchService.Execute(options.FileNumber!, cancellation_token).ConfigureAwait(false);

        return new RalrotroUploadResult
        {
            DocumentName = options.DocumentNameFreeText
            ,
            DocumentType = document_type
            ,
            Parent = ref_file
        };
    }

    /// <summary>
    /// Requires a document type, while a null scanner batch is passed through as is. The returned
    /// name comes from the workgroup service rather than straight from the free text.
    /// </summary>
    private async Task<RalrotroUploadResult> HandleWorkgroupDistribution(RalrotroUploadOptions options, DocumentType? document_type, ScannerBatch? scanner_batch, CancellationToken cancellation_token)
    {
        _logger.LogInformation("Using RALROTRO workgroup distribution");

        if (document_type is null)
            throw new ArgumentNullException(nameof(document_type), "Document type is required for workgroup distribution");

        var workgroup_options = new RalrotroWorkgroupDistributionOptions
        {
            DocumentNameFreeText = options.DocumentNameFreeText
            ,
            DocumentType = document_type
            ,
            ScannerBatch = scanner_batch
            ,
            WorkgroupName = options.WorkgroupName!
        };

        var result = await _workgroupDistributionService.Execute(workgroup_options, cancellation_token).ConfigureAwait(false);

        return new RalrotroUploadResult
        {
            DocumentName = result.document_name
            ,
            DocumentType = document_type
            ,
            Parent = result.ref_workgroup
        };
    }

    /// <summary>
    /// Requires a document type, because RalrotroFileDistribution reads its default file type and
    /// sub folder path. The resulting Parent may be a sub folder of the matched file rather than
    /// the file itself.
    /// </summary>
    private async Task<RalrotroUploadResult> HandleFileDistribution(RalrotroUploadOptions options, DocumentType? document_type, CancellationToken cancellation_token)
    {
        _logger.LogInformation("Using RALROTRO file distribution");

        if (document_type is null)
            throw new ArgumentNullException(nameof(document_type), "Document type is required for file distribution");

        var file_options = new RalrotroFileDistributionOptions
        {
            DocumentNameFreeText = options.DocumentNameFreeText
            ,
            DocumentType = document_type
            ,
            TransactionReference = options.TransactionReference!
        };

        var result = await _fileDistributionService.Execute(file_options, cancellation_token).ConfigureAwait(false);

        return new RalrotroUploadResult
        {
            DocumentName = result.document_name
            ,
            DocumentType = document_type
            ,
            Parent = result.ref_file
        };
    }

    /// <summary>
    /// With a batch, only the types GetViewable returns for the batch's AllDocumentTypeIds are
    /// considered. The first whose name matches ignoring case is taken, and
    /// DocumentTypeNotFoundException is thrown when none does. Without a batch, the lookup is left
    /// to DocumentTypeService.FindByName.
    /// </summary>
    private async Task<DocumentType> GetDocumentTypeByName(ScannerBatch? scanner_batch, string name)
    {
        if (scanner_batch is not null)
        {
            return (await _documentTypeService.GetViewable(scanner_batch.AllDocumentTypeIds).ConfigureAwait(false))
                .FirstOrDefault(x => string.Equals(x.Name, name, StringComparison.CurrentCultureIgnoreCase))
                ?? throw new DocumentTypeNotFoundException(name);
        }
        else
        {
            _logger.LogInformation("Finding document type '{Name}' without scanner batch", name);
            return await _documentTypeService.FindByName(name).ConfigureAwait(false);
        }
    }
}
