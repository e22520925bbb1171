/*
 * Turns a contact field enum value into the key the API's search accepts. Most keys are the flat
 * camelCase names of contact attributes. Address and contact-type fields instead map to dotted
 * paths that reach into nested objects. The mapper keeps no state, and an unmatched value throws.
 */
using PriraTor.Connectors.PrimeEcosystem.Api.Models.Fields;
using System;

namespace PriraTor.Connectors.PrimeEcosystem.Api.Models.SearchFieldsMappers
{
    public class ContactSearchApiFieldsMapper : ISearchApiFieldsMapper<ContactFields>
    {
        public string Map(ContactFields field)
        {
            switch (field)
            {
                case ContactFields.Abn:
                    return "abn";
                case ContactFields.Acn:
                    return "acn";
                // Address parts are searched through nested paths of the form address.<part>.name.
                // The line part is in snake_case here (address_line_1), unlike the flat
                // addressLine1 member on the Address response model.
                case ContactFields.AddressAddressLine1:
                    return "address.address_line_1.name";
                case ContactFields.AddressCountry:
                    return "address.country.name";
                case ContactFields.AddressPostcode:
                    return "address.postcode.name";
                // State is the one address part that matches on shortName rather than name, so
                // Map(ContactFields.AddressState) returns "address.state.shortName".
                case ContactFields.AddressState:
                    return "address.state.shortName";
                case ContactFields.AddressSuburb:
                    return "address.suburb.name";
                case ContactFields.ContactEmail:
                    return "contactEmail";
                // The contact type is likewise matched through the name inside a nested object
                // rather than a flat value.
                case ContactFields.ContactType:
                    return "contactType.name";
                case ContactFields.CreatedAt:
                    return "createdAt";
                case ContactFields.CreatedBy:
                    return "createdBy";
                case ContactFields.FinanceRef:
                    return "financeRef";
                case ContactFields.FirstName:
                    return "firstName";
                case ContactFields.HomeNumber:
                    return "homeNumber";
                case ContactFields.IsIndividual:
                    return "isIndividual";
                case ContactFields.LastName:
                    return "lastName";
                case ContactFields.LevesysRef:
                    return "levesysRef";
                case ContactFields.MobileNumber:
                    return "mobileNumber";
                case ContactFields.Name:
                    return "name";
                case ContactFields.Notes:
                    return "notes";
                case ContactFields.Position:
                    return "position";
                case ContactFields.PreferredContactNumber:
                    return "preferredContactNumber";
                case ContactFields.PrimaryContact:
                    return "primaryContact";
                case ContactFields.PurchasesAccountNumber:
                    return "purchasesAccountNumber";
                case ContactFields.PurchasesPaymentTermType:
                    return "purchasesPaymentTermType";
                case ContactFields.PurchasesPaymentTermValue:
                    return "purchasesPaymentTermValue";
                case ContactFields.SalesAccountNumber:
                    return "salesAccountNumber";
                case ContactFields.SalesPaymentTermType:
                    return "salesPaymentTermType";
                case ContactFields.SalesPaymentTermValue:
                    return "salesPaymentTermValue";
                case ContactFields.Salutation:
                    return "salutation";
                case ContactFields.Status:
                    return "status";
                case ContactFields.UpdatedAt:
                    return "updatedAt";
                case ContactFields.UpdatedBy:
                    return "updatedBy";
                case ContactFields.Version:
                    return "version";
                case ContactFields.WorkNumber:
                    return "workNumber";
                case ContactFields.XeroRef:
                    return "xeroRef";
            }
            // Reached only when no case returned, for example for a value cast from a number that
            // has no named member. The exception is the base Exception type, so callers cannot
            // catch it by a narrower type.
            throw new Exception(string.Format("Unsupported Contact field '{0}'", field));
        }
    }
}
