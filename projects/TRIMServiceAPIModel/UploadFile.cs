/*
 * POST request for a file upload whose FileName may come from the /UploadFile/{FileName} route;
 * the response returns a FilePath and the error status.
 */
using ServiceStack;
using IXVEVO.GARROLOR.ServiceModel.Types;

namespace IXVEVO.GARROLOR.ServiceModel
{
	[Route("/UploadFile", Verbs = "POST")]
	[Route("/UploadFile/{FileName}", Verbs = "POST")]
	public class UploadFile
	{
		public string FileName { get; set; }
	}

	public class UploadFileResponse : IHasResponseStatus
	{
		public string FilePath { get; set; }
		public ResponseStatus ResponseStatus { get; set; }
	}
}
