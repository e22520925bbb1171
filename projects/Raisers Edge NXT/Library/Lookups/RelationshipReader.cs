/*
 * Registers the relationship fields that lookups can read by name. The keys have no spaces, so
 * placeholders read "{IsSpouse}" or "{ReciprocalType}". "Type", "Name", "Start" and "End" are the
 * keys RelationshipQuery filters on. Values of types the base string conversion does not handle
 * come out as null.
 */
using System;
using System.Collections.Generic;

using Microsoft.Extensions.Logging;

using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Constituent.Models;

namespace PriraTor.Connectors.RaisersEdgeNxt.Library.Lookups
{
	internal class RelationshipReader : ModelDataReader<RelationshipRead>
	{
		public RelationshipReader(
			ILogger logger
		) : base(logger)
		{
		}

		protected override void RegisterMappings(Dictionary<string, ReadPropertyDelegate> mappings)
		{
			mappings.Add("Id", item => item.Id);
			mappings.Add("Comment", item => item.Comment);
			mappings.Add("End", item => item.End);
			mappings.Add("IsOrganizationContact", item => item.IsOrganizationContact);
			mappings.Add("IsPrimaryBusiness", item => item.IsPrimaryBusiness);
			mappings.Add("IsSpouse", item => item.IsSpouse);
			mappings.Add("Name", item => item.Name );
			mappings.Add("OrganizationContactType", item => item.OrganizationContactType);
			mappings.Add("Position", item => item.Position);
			mappings.Add("ReciprocalRelationshipId", item => item.ReciprocalRelationshipId);
			mappings.Add("ReciprocalType", item => item.ReciprocalType);
			mappings.Add("RelationId", item => item.RelationId);
			mappings.Add("Start", item => item.Start);
			mappings.Add("Type", item => item.Type);
		}
	}
}
