namespace PriraTor.Connectors.Sdk.Client;

/// <summary>How a key field (KFI) is edited: typed, browsed, or picked from the values GetFieldValues returns.</summary>
public enum KfiFieldTypes
{
    /// <summary>A typed value (a browse button may help).</summary>
    Text = 0,
    Textbox = Text,
    TextField = Text,
    String = Text,
    StringOnly = Text,
    SingleLine = Text,
    Single = Text,
    Single_Line_Editable = Text,
    SimpleField = Text,
    Normal = Text,
    Term = Text,
    FreeText = Text,
    FREE_TEXT = Text,
    EditableWithBrowse = Text,
    SingleValueWithBrowse = Text,
    NonContentDriven = Text,
    SearchText = Text,
    Internal = Text,
    Hyperlinked = Text,

    /// <summary>Set only through ShowBrowseDialog.</summary>
    Browse = 1,
    BrowseBox = Browse,
    BrowseButton = Browse,
    ButtonBrowse = Browse,
    PureBrowse = Browse,
    TreeBrowse = Browse,
    SelectTextBrowse = Browse,
    ClientSearch = Browse,
    mpBrowse = Browse,
    Static = Browse,
    Lookup = Browse,
    LookupTable = Browse,
    LookupSelfLinking = Browse,

    /// <summary>A fixed drop-down list filled by GetFieldValues.</summary>
    List = 2,
    ListItems = List,
    SelectOnly = List,
    Select = List,
    DropDownList = List,
    DropList = List,
    FIXED_LIST = List,
    Picklist = List,
    MatchList = List,
    SingleSelectList = List,
    Single_Line_Fixed = List,
    Single_Line_Fixed_List = List,
    NonContentDrivenRestricted = List,
    mpList = List,

    /// <summary>A drop-down list that also takes typed values.</summary>
    ComboBox = 3,
    Combo = ComboBox,
    KFI_TYPE_COMBO = ComboBox,
    FreeFormList = ComboBox,
    AutoComplete = ComboBox,
    mpDropdown = ComboBox,

    /// <summary>Several values at once.</summary>
    MultiValue = 4,
    CheckList = MultiValue,
    Repeatable = MultiValue,

    /// <summary>Shows the display value while the hidden value is stored.</summary>
    DisplayValueOnly = 5,
    LookupReturnsDisplayValue = DisplayValueOnly,
    Hidden = DisplayValueOnly,
}
