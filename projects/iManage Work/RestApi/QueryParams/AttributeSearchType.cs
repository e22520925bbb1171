namespace PriraTor.iManageWork.RestApi.QueryParams;

/// <summary>
/// What a custom attribute lookup's search text is matched against.
/// </summary>
internal enum AttributeSearchType
{
    Name,
    Description
}
