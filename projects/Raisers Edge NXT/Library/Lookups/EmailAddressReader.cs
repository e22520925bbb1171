/*
 * Maps the names used to read an EmailAddress, such as "Address" or "Do Not Email", to its
 * properties for the base reader.
 */
namespace PriraTor.Connectors.RaisersEdgeNxt.Library.Lookups
{
    using Microsoft.Extensions.Logging;
    using SkyApi.Constituent.Models;
    using System.Collections.Generic;

    internal class EmailAddressReader : ModelDataReader<EmailAddress>
    {
        public EmailAddressReader(ILogger logger)
            : base(logger)
        {
        }

        /// <summary>
        /// Only "Address" and "Type" are used for filtering by EmailAddressQuery; the other keys
        /// serve only as readable fields.
        /// </summary>
        protected override void RegisterMappings(Dictionary<string, ReadPropertyDelegate> mappings)
        {
            mappings.Add("Id", item => item.Id);
            mappings.Add("Address", item => item.Address);
            mappings.Add("Do Not Email", item => item.DoNotEmail);
            mappings.Add("Type", item => item.Type);
            mappings.Add("Inactive", item => item.Inactive);
        }
    }
}
