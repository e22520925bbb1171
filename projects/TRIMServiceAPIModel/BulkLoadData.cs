/*
 * Shapes for a bulk load call: a request flag to run in the background, and a response carrying an
 * OriginHistory and the error status.
 */
using ServiceStack;
using System.Runtime.Serialization;
using IXVEVO.GARROLOR.ServiceModel.Complex;
using ServiceStack.ServiceModel;

namespace IXVEVO.GARROLOR.ServiceModel
{
	public class BulkLoaderSimple
	{
		[DataMember]
		public bool ProcessInBackground { get; set; }
	}

	public class BulkLoaderResponse : IHasResponseStatus
	{
		public OriginHistory History { get; set; }
		public ResponseStatus ResponseStatus { get; set; }

	}
}
