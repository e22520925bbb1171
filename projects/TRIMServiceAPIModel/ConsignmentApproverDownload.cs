using ServiceStack;
using ServiceStack.DataAnnotations;
using System;
using System.Runtime.Serialization;

namespace IXVEVO.GARROLOR.ServiceModel
{
	#region ConsignmentApproverDownload
	/// <summary>
	/// This download method returns an electronic document binary for a consignment approver.   The data can be compressed.
	/// </summary>
	/// <seealso cref="IXVEVO.GARROLOR.ServiceModel.BaseMethod" />
	/// <seealso cref="IXVEVO.GARROLOR.ServiceModel.IMainObjectActionRequest" />
	[DataContract]
	[Route( "/ConsignmentApprover/{Id}/Document", "GET" )]
	public class ConsignmentApproverDownload : BaseMethod, IMainObjectActionRequest, IReturnVoid
	{
		/// <summary>
		/// Gets or sets the type of the trim object.
		/// </summary>
		/// <value>
		/// The type of the trim object.
		/// </value>
		public BaseObjectTypes TrimType { get; set; }

		/// <summary>
		/// Gets or sets the URI of the container DRARORO Content Manager Record.
		/// </summary>
		/// <value>
		/// The URI of the container Record.
		/// </value>
		[DataMember]
		[ApiMember(Name = "Id", ParameterType = "path", DataType = "string", IsRequired = true, Verb = "GET", Description = "The Uri or unique name of the ConsignmentApprover.")]
		public string Id { get; set; }
	}
	#endregion ConsignmentApproverDownload
}
