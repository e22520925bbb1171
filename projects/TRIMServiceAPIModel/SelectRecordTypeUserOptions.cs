using System.Runtime.Serialization;
using ServiceStack;

namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// Class used to update or represent the Record Select user options.
    /// </summary>
    [DataContract]
	[Route("/UserOptions/SelectRecordType", "POST")]
    [Api("Update SelectRecordType")]
    public class SelectRecordTypeUserOptions
        : IUserOptions, IReturn<UserOptionsResponse>
	{
		/// <summary>
		/// This field is read and rewritten by the FavoritesFirst getter through setPropertyValue,
		/// in the same way as the search options.
		/// </summary>
		private TrimProperty<bool> _favoritesFirst;
		/// <summary>
		/// SavedSearchRef is used directly rather than wrapped in TrimProperty, and the ApiMember
		/// describes it as an "object".
		/// </summary>
		private SavedSearchRef _useSavedSearch;
		
		/// <summary>
		/// Gets or sets the favorites first.
		/// </summary>
		/// <value>The favorites first.</value>
		[DataMember(Name = "SelectRecordTypeUserOptionsFavoritesFirst")]
		[ApiMember(Name = "SelectRecordTypeUserOptionsFavoritesFirst", DataType = "boolean", IsRequired = false)]
		public TrimProperty<bool> FavoritesFirst
		{
			get { _favoritesFirst = this.setPropertyValue<TrimProperty<bool>>(_favoritesFirst, PropertyIds.SelectRecordTypeUserOptionsFavoritesFirst); return _favoritesFirst; }
			set { _favoritesFirst = value; }
		}

		/// <summary>
		/// Gets or sets the use saved search.
		/// </summary>
		/// <value>The use saved search.</value>
		[DataMember(Name = "SelectRecordTypeUserOptionsUseSavedSearch")]
		[ApiMember(Name = "SelectRecordTypeUserOptionsUseSavedSearch", DataType = "object", IsRequired = false)]
		public SavedSearchRef UseSavedSearch
		{
			// The getter passes SavedSearchRef as the type argument. A null field is handed to
			// setPropertyValue, and the field is replaced by the result on every read.
			get { _useSavedSearch = this.setPropertyValue<SavedSearchRef>(_useSavedSearch, PropertyIds.SelectRecordTypeUserOptionsUseSavedSearch); return _useSavedSearch; }
			set { _useSavedSearch = value; }
		}
	}
}
