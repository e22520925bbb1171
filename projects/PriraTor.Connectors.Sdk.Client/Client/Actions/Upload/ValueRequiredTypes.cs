namespace PriraTor.Connectors.Sdk.Client.Actions.Upload;

/// <summary>When an upload field needs a value. Spellings of one meaning are aliases.</summary>
public enum ValueRequiredTypes
{
    /// <summary>Never required.</summary>
    None = 0,
    NotRequired = None,
    NOT_REQUIRED = None,
    Optional = None,
    NoOptional = None,
    No = None,
    Never = None,
    Neither = None,
    Default = None,
    Recommended = None,

    /// <summary>Required for every document.</summary>
    Required = 1,
    REQUIRED = Required,
    Yes = Required,
    YesMandatory = Required,
    Always = Required,
    AlwaysRequired = Required,
    Document = Required,
    Record = Required,
    RequiredForUpload = Required,
    RequiredToUpload = Required,

    /// <summary>Required once for the batch.</summary>
    Batch = 2,
    Once = Batch,
    RequiredDuringSchedule = Batch,

    /// <summary>Required, and the mapping can't be changed.</summary>
    RequiredLocked = 3,
    /// <summary>Required when a record is created.</summary>
    RequiredOnInsert = 4,
    /// <summary>Required when the document type changes.</summary>
    RequiredForDocumentTypeChange = 5,
    /// <summary>Required when the field is shown.</summary>
    RequiredIfVisible = 6,
    /// <summary>Required together with another field.</summary>
    REQUIRED_WITH = 7,
    /// <summary>Required unless the value is linked to a document value.</summary>
    Unless_Link_Value = 8,
    /// <summary>Required where the provider says so.</summary>
    WhenRequired = 9,
    Sometimes = WhenRequired,
    /// <summary>Required on the client or on the server.</summary>
    EitherClientOrServerSide = 10,
    /// <summary>Required in batch and per document.</summary>
    Both = 11,
    /// <summary>Asked of the user.</summary>
    Prompt = 12,
    /// <summary>Set through the browse button.</summary>
    Browse = 13,
    /// <summary>Only stored, not uploaded.</summary>
    SaveOnly = 14,
}
