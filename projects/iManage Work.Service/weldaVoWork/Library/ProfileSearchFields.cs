namespace PriraTor.Connectors.weldaVoWork.Library;

/// <summary>
/// The profile fields a lookup query filters on.
/// </summary>
public enum ProfileSearchFields
{
    Name,
    ParentName,
    Description,
    CustomProperty1,
    CustomProperty2,
    DocumentNumber,
    Email,
    ObjectId,
    WorkspaceId
}
