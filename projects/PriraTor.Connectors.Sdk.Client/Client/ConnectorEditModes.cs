namespace PriraTor.Connectors.Sdk.Client;

/// <summary>How the user may change a list or browse setting's value.</summary>
public enum ConnectorEditModes
{
    /// <summary>Typed or chosen (the default).</summary>
    Editable = 0,
    None = Editable,
    NotSet = Editable,
    Default = Editable,
    Normal = Editable,
    Blank = Editable,
    Edit = Editable,
    ReadAndWrite = Editable,
    FieldIsReadWrite = Editable,
    NotReadOnly = Editable,
    Allow = Editable,
    AddAndEdit = Editable,
    Authored = Editable,
    Manual = Editable,
    Show = Editable,

    /// <summary>Typed only.</summary>
    Input = 1,
    UserInput = Input,
    User = Input,

    /// <summary>Chosen from the list or the browse dialog only.</summary>
    SelectOnly = 2,
    Select = SelectOnly,
    SelectList = SelectOnly,
    List = SelectOnly,
    selection = SelectOnly,
    UserSelect = SelectOnly,
    SingleSelect = SelectOnly,
    Strict = SelectOnly,
    Browse = SelectOnly,
    ForcedBrowsing = SelectOnly,

    /// <summary>Typed, or chosen from the list.</summary>
    SelectAndInput = 3,
    celKfiMetaField = SelectAndInput,

    /// <summary>Shown but not changeable.</summary>
    ReadOnly = 4,
    READ_ONLY = ReadOnly,
    NotEditable = ReadOnly,
    ViewOnly = ReadOnly,
    Locked = ReadOnly,
    NotAllowed = ReadOnly,
    CONN_DISABLE_EDIT = ReadOnly,
}
