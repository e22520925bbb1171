/*
 * Copies only Enabled, Name and Uid of a configuration import connector profile into the API
 * contract DTO.
 */
using PriraTor.Configuration.Models;
using PriraTor.Server.Api.Contracts.Models;

namespace PriraTor.Server.Web.Api.Routes.Converters;

internal class ImportConnectorProfileMapper
{
	public ImportConnectorProfileDto Map(ImportConnectorProfile input)
	{
		return new ImportConnectorProfileDto
		{
			Enabled = input.Enabled,
			Name = input.Name,
			Uid = input.Uid
		};
	}
}
