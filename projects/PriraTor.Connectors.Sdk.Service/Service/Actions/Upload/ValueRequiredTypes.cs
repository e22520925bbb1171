namespace PriraTor.Connectors.Sdk.Service.Actions.Upload;

/// <summary>Whether an upload field needs a value; the other names are the spellings the connectors use.</summary>
public enum ValueRequiredTypes
{
    /// <summary>The user may leave it empty.</summary>
    UserOptional = 0,
    None = UserOptional,
    NotRequired = UserOptional,
    AlwaysOptional = UserOptional,
    MandatoryWhenPopulated = UserOptional,
    No = UserOptional,
    Default = UserOptional,
    Unspecified = UserOptional,
    Never = UserOptional,

    /// <summary>Needs a value unless the user makes it optional.</summary>
    UserMandatory = 1,
    Required = UserMandatory,
    PromptRequired = UserMandatory,
    Recommended = UserMandatory,
    Yes = UserMandatory,
    FilledInForImport = UserMandatory,

    /// <summary>Always needs a value.</summary>
    SystemMandatory = 2,
    RequiredWithValue = SystemMandatory,
    AlwaysMandatory = SystemMandatory,
    Always = SystemMandatory,
    Exists = SystemMandatory
}
