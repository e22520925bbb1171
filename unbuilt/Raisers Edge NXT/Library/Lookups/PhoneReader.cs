/*
 * Registers the five phone fields readable by name: Id, Number, Do Not Call, Type and Inactive.
 * Each maps to the matching property of the phone model.
 */
using PriraTor.Connectors.Sdk.Client;
using System;
using System.Collections.Generic;

namespace PriraTor.Connectors.RaisersEdgeNxt.Library.Lookups
{
    internal class PhoneReader : ModelDataReader<SkyApi.Constituent.Models.Phone>
    {
        public PhoneReader(IContext context) : base(context)
        {
        }

        protected override void RegisterMappings(Dictionary<string, ReadPropertyDelegate> mappings)
        {
            mappings.Add("Id", (item) => item.Id);
            mappings.Add("Number", (item) => item.Number);
            // The spaces are part of the key, so lookups must use "Do Not Call" in any casing.
            mappings.Add("Do Not Call", (item) => item.DoNotCall);
            mappings.Add("Type", (item) => item.Type);
            mappings.Add("Inactive", (item) => item.Inactive);
        }
    }
}
