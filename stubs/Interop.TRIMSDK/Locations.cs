// Stands in for the Locations interface of the Interop.TRIMSDK COM interop (the HP Records Manager SDK): the members 104 calls.
using System;

namespace Interop.TRIMSDK
{
    public interface Locations : ILocations
    {
        int Count { get; }
        Location Item(object index);
        void Start();
        void SelectAll();
        void SelectFavorites();
        void SelectAndIdNumber(string id_number);
        void SelectAndLogin(string login);
        void SelectAndEmailAddress(string email_address);
        void SelectByUris(string uris);
        void SelectNamesMatching(string name, bool include_alternates);
        void SelectAndUserField(FieldDefinition field, string value, object value_to);
        void SelectNamesDetailed(string org_name, string title, string surname, string given_names, string initials, string id_number, string login, DateTime born_from, DateTime born_to);
        void SetPurposeFilter(ptLocationPurpose purpose, object purpose_extra);
        Location ChooseOneUI(int parent_window);
    }
}
