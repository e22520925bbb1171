namespace PriraTor.Connectors.iManageWork.UI;

/// <summary>
/// The lookup SearchFormParameters opens (as 098's WorkSite twin of that struct names them).
/// </summary>
internal enum SearchModes
{
    DocumentClasses,
    DocumentSubClasses,
    Users,
    CustomAttribute
}
