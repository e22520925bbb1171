/*
 * Names the fields of a constituent: personal details such as names, titles, birth and death, plus
 * flags and options like deceased, inactive, solicit codes to add or remove, and showing the form
 * before saving.
 */
using System.Reflection;

namespace PriraTor.Connectors.RaisersEdge.Library.Managers
{
    [Obfuscation(Exclude = true)]
    internal enum ConstituentFields
    {
        BirthDate,
        Birthplace,
        ConstituentId,
        ConvertSpouseWhenConstituentDeceased,
        Deceased,
        DeceasedDate,
        Ethnicity,
        FirstName,
        Gender,
        Inactive,
        Income,
        LastName,
        MaidenName,
        MaritalStatus,
        MiddleName,
        Nickname,
        NoValidAddresses,
        PrimaryAddresseeId,
        PrimarySalutationId,
        ReceiptType,
        Religion,
        ShowFormBeforeSave,
        SolicitCodesToAppend,
        SolicitCodesToRemove,
        Suffix1,
        Suffix2,
        Target,
        Title1,
        Title2,
    }
}
