// Stands in for the Location interface of the Interop.TRIMSDK COM interop (the HP Records Manager SDK): the members 104 calls.
using System;

namespace Interop.TRIMSDK
{
    public interface Location : IBaseObject
    {
        int Uri { get; }
        string AssignedToName { get; }
        string SortName { get; }
        string FullName { get; }
        string FullFormattedName { get; }
        string FormattedName { get; }
        string Title { get; }
        string EmailAddress { get; }
        string IdNumber { get; set; }
        bool IsPerson { get; }
        bool IsActive { get; }
        bool IsWithin { get; set; }
        Location OrgLocation { get; }
        lcLocationType LocType { get; set; }
        string Surname { get; set; }
        string GivenNames { get; set; }
        string Initials { get; set; }
        string Honorific { get; set; }
        string JobDescription { get; set; }
        gnGender Gender { get; set; }
        DateTime DateOfBirth { get; set; }
        string PhoneNo { get; set; }
        string AhPhoneNo { get; set; }
        string MobileNo { get; set; }
        string FaxNo { get; set; }
        string PhonePrivate { get; }
        LocAddresses LocAddresses { get; }
        LocEAddresses LocEAddresses { get; }
    }
}
