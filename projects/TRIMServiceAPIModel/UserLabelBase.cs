using System.Runtime.Serialization;
using ServiceStack;

namespace IXVEVO.GARROLOR.ServiceModel
{
	/// <summary>
	/// Any object with object ID which may have user labels relating to that object.
	/// </summary>
	[DataContract]
	public class UserLabelBase : BaseMainObjectMethod, IUserLabel
	{
		/// <summary>
		/// The favorite type of the user label.
		/// </summary>
		public virtual FavoriteType? FavoriteType { get; set; }
	}

}
