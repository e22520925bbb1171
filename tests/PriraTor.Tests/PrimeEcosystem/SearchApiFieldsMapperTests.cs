/*
 * Checks that the field mappers turn each member of their field enums into a search API name, and
 * that a contact is read from JSON through its data contract member names. MapAll maps every
 * declared member of an enum, so a member that has no name and throws fails the test.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.Text;
using PriraTor.Connectors.PrimeEcosystem.Api.Models;
using PriraTor.Connectors.PrimeEcosystem.Api.Models.Fields;
using PriraTor.Connectors.PrimeEcosystem.Api.Models.Responses;
using PriraTor.Connectors.PrimeEcosystem.Api.Models.SearchFieldsMappers;
using Xunit;

namespace PriraTor.Tests.PrimeEcosystem;

public class SearchApiFieldsMapperTests
{
    /// <summary>
    /// Enum.GetValues lists declared members only, so out-of-range values such as the casts tested
    /// below are not covered here.
    /// </summary>
    private static string[] MapAll<TFields>(ISearchApiFieldsMapper<TFields> mapper) where TFields : struct, Enum
    {
        return Enum.GetValues<TFields>().Select(mapper.Map).ToArray();
    }

    [Fact]
    public void EveryFieldOfEachMapperHasAServiceName()
    {
        Assert.Contains("contactId", MapAll(new UserSearchApiFieldsMapper()));
        Assert.Contains("address.state.shortName", MapAll(new JobSearchApiFieldsMapper()));
        Assert.All(MapAll(new ContactSearchApiFieldsMapper()), name => Assert.False(string.IsNullOrEmpty(name)));
        Assert.All(MapAll(new WorkOrderSearchApiFieldsMapper()), name => Assert.False(string.IsNullOrEmpty(name)));
        Assert.All(MapAll(new ArInvoiceSearchApiFieldsMapper()), name => Assert.False(string.IsNullOrEmpty(name)));
    }

    [Fact]
    public void AnUnknownFieldIsRefusedWithItsKindAndValue()
    {
        // Casting 99 gives a value outside the enum; Assert.Throws passes only for exactly
        // Exception, not a derived type, and the message must name both the kind of field and the
        // value.
        Assert.Equal("Unsupported User field '99'", Assert.Throws<Exception>(() => new UserSearchApiFieldsMapper().Map((UserFields)99)).Message);
        Assert.Equal("Unsupported Job field '99'", Assert.Throws<Exception>(() => new JobSearchApiFieldsMapper().Map((JobFields)99)).Message);
    }

    [Fact]
    public void AContactIsReadFromItsDataMemberNames()
    {
        var json = "{\"id\":\"c-17\",\"type\":\"contacts\",\"attributes\":{}}";
        // The attributes object is empty, yet it must still produce a non-null Attributes.
        var contact = (Contact)new DataContractJsonSerializer(typeof(Contact)).ReadObject(new MemoryStream(Encoding.UTF8.GetBytes(json)));

        Assert.Equal("c-17", contact.Id);
        Assert.Equal("contacts", contact.Type);
        Assert.NotNull(contact.Attributes);
    }
}
