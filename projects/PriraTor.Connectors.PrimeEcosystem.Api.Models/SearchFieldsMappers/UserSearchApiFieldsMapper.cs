/*
 * Maps a user field enum value to its search key. Unlike the other mappers it has a case for the
 * record id, and every key is a flat camelCase name.
 */
using PriraTor.Connectors.PrimeEcosystem.Api.Models.Fields;
using System;

namespace PriraTor.Connectors.PrimeEcosystem.Api.Models.SearchFieldsMappers
{
    public class UserSearchApiFieldsMapper : ISearchApiFieldsMapper<UserFields>
    {
        public string Map(UserFields field)
        {
            switch (field)
            {
                case UserFields.Id:
                    return "id";
                case UserFields.FirstName:
                    return "firstName";
                case UserFields.LastName:
                    return "lastName";
                case UserFields.FullName:
                    return "fullName";
                case UserFields.Status:
                    return "status";
                case UserFields.Email:
                    return "email";
                case UserFields.Timezone:
                    return "timezone";
                case UserFields.ContactId:
                    return "contactId";
                case UserFields.Version:
                    return "version";
            }
            // Thrown for any value without a case, with the value's name or number in the message.
            throw new Exception(string.Format("Unsupported User field '{0}'", field));
        }
    }
}
