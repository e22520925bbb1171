using ServiceStack;
using ServiceStack.Cors;
using System;
using System.Runtime.Serialization;

namespace IXVEVO.GARROLOR.ServiceModel
{
	/// <summary>
	/// <para>Returns the information for this response.</para>
	/// </summary>
	[DataContract]
	public class UpdateErrorResponse
	{
		/// <summary>
		/// <para>A more specific error identifier supplied by TRIM, use this to compare with the ErrorCodes of Content Manager.</para>
		/// </summary>
		[DataMember(IsRequired = false, EmitDefaultValue = false, Order = 1)]
		public string ErrorCode { get; set; }

		/// <summary>
		/// <para>Content Manager Uri for this Record</para>
		/// </summary>
		[DataMember(IsRequired = false, EmitDefaultValue = false, Order = 2)]
		public long Uri { get; set; }

		/// <summary>
		/// <para>The error message.</para>
		/// </summary>
		[DataMember(IsRequired = false, EmitDefaultValue = false, Order = 3)]
		public string Message { get; set; }

		/// <summary>
		/// <para>Unique Name in Content Manager.</para>
		/// </summary>
		[DataMember(IsRequired = false, EmitDefaultValue = false, Order = 4)]
		public string Name { get; set; }

		/// <summary>
		/// <para>Long version of the unique name in Content Manager.</para>
		/// </summary>
		[DataMember(IsRequired = false, EmitDefaultValue = false, Order = 4)]
		public string NameExtra { get; set; }

	}
}
