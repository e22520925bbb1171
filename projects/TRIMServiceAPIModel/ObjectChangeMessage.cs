using ServiceStack;
using IXVEVO.GARROLOR.ServiceModel.Complex;
using System.ServiceModel;

namespace IXVEVO.GARROLOR.ServiceModel
{
	/// <summary>
	/// Identifies an object that has changed.
	/// </summary>
	public class ObjectChangeMessage
	{
		/// <summary>
		/// ObjectType names the kind of object, and ObjectUri identifies which object of that kind
		/// changed.
		/// </summary>
		public string ObjectType { get; set; }

		public long ObjectUri { get; set; }
	}
}
