namespace PriraTor.Connectors.iManageWork.Client.Actions;

internal record BrowseLookupSettings
{
    public string LookupQuery { get; init; }
    public int MaxResults { get; init; }
    public string ReturnFormat { get; init; }
    public string RootFolder { get; init; }
}
