/*
 * MediatR request carrying the target route's uid and the uploaded form files that
 * AddImportFilesCommand writes into that route's import folder.
 */
using System.Collections.Generic;
using PriraTor.Routing;
using PriraTor.Server.Api.Contracts.Responses;
using MediatR;
using Microsoft.AspNetCore.Http;

namespace PriraTor.Server.Web.Api.Routes;

public class AddImportFilesRequest : IRequest<AddFilesToImportQueueResponse>
{
	public RouteUid RouteUid { get; }

	public IList<IFormFile> FormFiles { get; }

	public AddImportFilesRequest(RouteUid route_uid, IList<IFormFile> form_files)
	{
		RouteUid = route_uid;
		FormFiles = form_files;
	}
}
