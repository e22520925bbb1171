/*
 * POST request naming a drive item by DriveId and ItemId, with a FileName, answered with a
 * FilePath and a ResponseStatus for errors.
 */
using ServiceStack;
using IXVEVO.GARROLOR.ServiceModel.Types;

namespace IXVEVO.GARROLOR.ServiceModel
{
	[Route("/UploadDriveFile", Verbs = "POST")]
	public class UploadDriveFile
	{
		public string DriveId { get; set; }
		public string ItemId { get; set; }
		public string FileName { get; set; }
	}

	public class UploadDriveFileResponse : IHasResponseStatus
	{
		public string FilePath { get; set; }
		public ResponseStatus ResponseStatus { get; set; }
	}
}
