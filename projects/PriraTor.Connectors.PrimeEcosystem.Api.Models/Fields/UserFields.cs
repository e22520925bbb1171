namespace PriraTor.Connectors.PrimeEcosystem.Api.Models.Fields
{
    /// <summary>The searchable fields that UserSearchApiFieldsMapper maps to service names.</summary>
    public enum UserFields
    {
        Id,
        FirstName,
        LastName,
        FullName,
        Status,
        Email,
        Timezone,
        ContactId,
        Version
    }
}
