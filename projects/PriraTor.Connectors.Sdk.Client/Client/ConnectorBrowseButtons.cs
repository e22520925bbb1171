namespace PriraTor.Connectors.Sdk.Client;

/// <summary>The button a browse setting shows; pressing it raises ISettings.SettingBrowsing.</summary>
public enum ConnectorBrowseButtons
{
    /// <summary>No button.</summary>
    None = 0,
    Blank = None,
    Normal = None,

    /// <summary>A browse ("...") button.</summary>
    Browse = 1,
    BROWSE = Browse,
    Button = Browse,
    BrowseButton = Browse,
    Small = Browse,
    Custom = Browse,
    Edit = Browse,
    Ok = Browse,
    OpenDialog = Browse,
    cbbConnector = Browse,
    BrowseHolder = Browse,
    Field = Browse,
    SettingValue = Browse,
    ExistingValue = Browse,
    CONN_BROWSE_ONELINE_CUSTOM = Browse,

    /// <summary>A button that picks a folder.</summary>
    Folder = 2,
    Directory = Folder,
    OpenFolder = Folder,
    BrowseFoldersOnly = Folder,

    /// <summary>A button that picks a file.</summary>
    File = 3,
    OpenPriratorSettingsFile = File,

    /// <summary>A drop-down list.</summary>
    List = 4,
    BrowseDropDown = List,
    FolderDropDown = List,
}
