/*
 * Maps a job field enum value to the key the API's search uses for jobs. Address fields use the
 * same nested paths as ContactSearchApiFieldsMapper. The rest, mostly identifiers, totals and
 * audit stamps, are flat camelCase names. Values with no case throw.
 */
using PriraTor.Connectors.PrimeEcosystem.Api.Models.Fields;
using System;

namespace PriraTor.Connectors.PrimeEcosystem.Api.Models.SearchFieldsMappers
{
    public class JobSearchApiFieldsMapper : ISearchApiFieldsMapper<JobFields>
    {
        public string Map(JobFields field)
        {
            switch (field)
            {
                // These address keys are the same strings the contact mapper returns, in the form
                // address.<part>.name with address_line_1 in snake_case. An edit to the path
                // pattern in one mapper leaves the two apart unless it is repeated in the other.
                case JobFields.AddressAddressLine1:
                    return "address.address_line_1.name";
                case JobFields.AddressCountry:
                    return "address.country.name";
                case JobFields.AddressPostcode:
                    return "address.postcode.name";
                // As for contacts, state matches on shortName instead of name.
                case JobFields.AddressState:
                    return "address.state.shortName";
                case JobFields.AddressSuburb:
                    return "address.suburb.name";
                case JobFields.AssignedId:
                    return "assignedId";
                // The tax-exclusive and tax-inclusive authorised totals are separate keys, and
                // neither is derived from the other here.
                case JobFields.AuthorisedTotalExcludingTax:
                    return "authorisedTotalExcludingTax";
                case JobFields.AuthorisedTotalIncludingTax:
                    return "authorisedTotalIncludingTax";
                case JobFields.BusinessId:
                    return "businessId";
                case JobFields.CaseManagerId:
                    return "caseManagerId";
                case JobFields.CatastropheCodeId:
                    return "catastropheCodeId";
                case JobFields.ClientId:
                    return "clientId";
                case JobFields.ClientReference:
                    return "clientReference";
                case JobFields.CreatedAt:
                    return "createdAt";
                case JobFields.CreatedBy:
                    return "createdBy";
                case JobFields.CustomerId:
                    return "customerId";
                case JobFields.Description:
                    return "description";
                case JobFields.DivisionId:
                    return "divisionId";
                case JobFields.ExcessAmount:
                    return "excessAmount";
                case JobFields.FilterTags:
                    return "filterTags";
                case JobFields.JobNumber:
                    return "jobNumber";
                case JobFields.Notes:
                    return "notes";
                case JobFields.OngoingJob:
                    return "ongoingJob";
                case JobFields.PerilId:
                    return "perilId";
                case JobFields.PrimaryContactId:
                    return "primaryContactId";
                case JobFields.Region:
                    return "region";
                case JobFields.StatusId:
                    return "statusId";
                case JobFields.SupervisorId:
                    return "supervisorId";
                case JobFields.UpdatedAt:
                    return "updatedAt";
                case JobFields.UpdatedBy:
                    return "updatedBy";
                case JobFields.Version:
                    return "version";
                case JobFields.WorkflowId:
                    return "workflowId";
            }
            // Any value without a case lands here. The message names the enum member, or prints
            // its number if it has no name.
            throw new Exception(string.Format("Unsupported Job field '{0}'", field));
        }
    }
}
