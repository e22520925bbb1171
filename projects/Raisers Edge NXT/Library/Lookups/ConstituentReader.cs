/*
 * Tells the base reader how to read each named field of a Constituent by mapping a display name to
 * a lambda that returns the matching property.
 */
namespace PriraTor.Connectors.RaisersEdgeNxt.Library.Lookups
{
    using Microsoft.Extensions.Logging;
    using SkyApi.Constituent.Models;
    using System.Collections.Generic;

    internal class ConstituentReader : ModelDataReader<Constituent>
    {
        public ConstituentReader(ILogger logger)
            : base(logger)
        {
        }

        /// <summary>
        /// Keys are the names callers use to ask for a field, such as "Lookup Id" or "Birth Date".
        /// Dictionary.Add throws on a duplicate key, so each name appears once. Collections such as
        /// addresses or phones have no entry here; ConstituentQuery handles them as sub items
        /// instead.
        /// </summary>
        protected override void RegisterMappings(Dictionary<string, ReadPropertyDelegate> mappings)
        {
            mappings.Add("Id", item => item.Id);
            mappings.Add("Lookup Id", item => item.LookupId);
            mappings.Add("Name", item => item.Name);
            mappings.Add("First Name", item => item.First);
            mappings.Add("Middle Name", item => item.Middle);
            mappings.Add("Last Name", item => item.Last);
            mappings.Add("Preferred Name", item => item.PreferredName);
            mappings.Add("Gender", item => item.Gender);
            mappings.Add("Birth Date", item => item.Birthdate);
            mappings.Add("Marital Status", item => item.MaritalStatus);
            mappings.Add("Title", item => item.Title);
            mappings.Add("Title 2", item => item.Title2);
            mappings.Add("Suffix", item => item.Suffix);
            mappings.Add("Suffix 2", item => item.Suffix2);
            mappings.Add("Deceased", item => item.Deceased);
            mappings.Add("Deceased Date", item => item.DeceasedDate);
            mappings.Add("Type", item => item.Type);
            mappings.Add("Inactive", item => item.Inactive);
        }
    }
}
