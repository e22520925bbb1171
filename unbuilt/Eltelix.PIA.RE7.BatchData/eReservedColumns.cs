/*
 * Numbers five reserved columns from 1 to 5 in the party order also used in
 * eBatchConstitFieldFlags, so the default value 0 matches none of them.
 */
namespace Eltelix.PIA.RE7.BatchData
{
	using System;
	using System.Runtime.InteropServices;

	[Guid("1CED8636-4D14-11D4-80B5-00B0D0119B1C")]
	public enum eReservedColumns
	{
		eResCol_Spouse				= 1,
		eResCol_Business			= 2,
		eResCol_Contact				= 3,
		eResCol_indRelation			= 4,
		eResCol_OrgRelation			= 5
	}
}
