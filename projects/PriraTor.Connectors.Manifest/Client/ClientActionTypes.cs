namespace PriraTor.Connectors.Manifest.Client;

/// <summary>The kinds of client action (one per action interface of the SDK); the other names are spellings the callers use.</summary>
public enum ClientActionTypes
{
    None,
    ImportDocument,
    ImportDocuments,
    KfiBrowse,
    Validation,
    OutputDocument,
    UploadDocument,
    RoutingImport,
    RoutingOutput,
    TableQuery,
    DataSourceLookup,
    JobImportDocument = ImportDocument,
    JobImportDocuments = ImportDocuments,
    KeyedFieldBrowser = KfiBrowse,
    KfiBrowsing = KfiBrowse,
    JobOutputDocument = OutputDocument,
    RoutingImportDocuments = RoutingImport,
    RoutingOutputDocument = RoutingOutput
}
