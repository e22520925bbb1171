/*
 * Reads named string properties from the session's current token and returns null when there is no
 * token, no additional properties, or no such key. Tenant id and tenant name both use this lookup.
 */
namespace PriraTor.Connectors.FinancialEdgeNxt.SkyApi
{
	internal static class SessionExtensions
	{
		public static string GetCustomTokenProperty(this ISession session, string property_name)
		{
			var additional_properties = session.CurrentToken?.AdditionalProperties;
			if(additional_properties != null && additional_properties.TryGetValue(property_name, out var prop_value))
				return prop_value;

			return null;
		}

		public static string TenantId(this ISession session)
		{
			return GetCustomTokenProperty(session, "tenant_id");
		}

		public static string TenantName(this ISession session)
		{
			return GetCustomTokenProperty(session, "tenant_name");
		}
	}
}
