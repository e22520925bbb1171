using System;
using ServiceStack;

using System.Runtime.Serialization;

namespace IXVEVO.GARROLOR.ServiceModel
{
	/// <summary>
	/// Set the user label status on a bunch of objects as ne value. Can be any user label/setting supported by the user.
	/// </summary>
	[DataContract]  
	[Route("/SetFavoritesAs", Verbs = "POST")]
    public class SetFavoritesAs
    {
		/// <summary>
		/// The new property value
		/// </summary>
		[DataMember]
		[ApiAllowableValues("FavoriteType", typeof(FavoriteType))]
		[ApiMember(Name = "FavoriteType", DataType = "string", IsRequired = false, Verb = "POST", Description = "")]
		public FavoriteType FavoriteType { get; set; }

		/// <summary>
		/// The type of object to update favs as.
		/// </summary>
		[DataMember]
		[ApiAllowableValues("ForObjectType", typeof(BaseObjectTypes))]
		[ApiMember(Name = "ForObjectType", DataType = "string", IsRequired = true, Verb = "POST", Description = "")]
		public BaseObjectTypes ForObjectType { get; set; }

		/// <summary>
		/// The list of objects, by Uri, to set as the new fav status.
		/// </summary>
		[DataMember]
		[ApiMember(Name = "ObjectUriList", DataType = "array", IsRequired = true, Verb = "POST", Description = "")]
		public long[] ObjectUriList { get; set; }
	}
}
