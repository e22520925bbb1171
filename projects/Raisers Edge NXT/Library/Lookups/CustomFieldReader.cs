/*
 * Maps the names used for custom field reads, including "Comment", to the matching properties of
 * CustomField for the base reader.
 */
namespace PriraTor.Connectors.RaisersEdgeNxt.Library.Lookups
{
    using Microsoft.Extensions.Logging;
    using SkyApi.Constituent.Models;
    using System.Collections.Generic;

    internal class CustomFieldReader : ModelDataReader<CustomField>
    {
        public CustomFieldReader(ILogger logger)
            : base(logger)
        {
        }

        /// <summary>
        /// Each key must be distinct, because Dictionary.Add throws on a repeat.
        /// </summary>
        protected override void RegisterMappings(Dictionary<string, ReadPropertyDelegate> mappings)
        {
            mappings.Add("Id", item => item.Id);
            mappings.Add("Category", item => item.Category);
            mappings.Add("Comment", item => item.Comment);
            mappings.Add("Date", item => item.Date);
            mappings.Add("Value", item => item.Value);
            mappings.Add("Type", item => item.Type);
        }
    }
}
