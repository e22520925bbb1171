/*
 * Declares one POST request under /UserOptions for each group of user options, each implementing
 * IUserOptions and answered with a UserOptionsResponse. The groups are explorer layout, favorite
 * search methods, recent search methods, mobile menu setup, and tray sort and filter defaults.
 * Array and dictionary members are plain auto-properties. The scalar settings are TrimProperty
 * wrappers over private fields, and their getters pass the field through setPropertyValue with a
 * PropertyIds key before returning it.
 */
using System.Runtime.Serialization;
using ServiceStack;

namespace IXVEVO.GARROLOR.ServiceModel
{
    [DataContract]
    [Route("/UserOptions/ExplorerConfig", Verbs = "POST")]
    [Api("Update ExplorerConfig", BodyParameter = 0)]
    public class ExplorerConfigUserOptions : IUserOptions, IReturn<UserOptionsResponse>
    {
        /// <summary>
        /// Backing field for ItemLimit; both the getter and the setter write to it.
        /// </summary>
        private TrimProperty<int> _itemLimit;

        [DataMember(Name = "ExplorerConfigUserOptionsExplorerFavoritesList")]
        public BaseObjectTypes[] ExplorerFavoritesList { get; set; }

        [DataMember(Name = "ExplorerConfigUserOptionsExplorerCategoryList")]
        public ExplorerCategory[] ExplorerCategoryList { get; set; }

        [DataMember(Name = "ExplorerConfigUserOptionsExplorerTrayTypeList")]
        public TrayType[] ExplorerTrayTypeList { get; set; }

        [DataMember(Name = "ExplorerConfigUserOptionsAllExplorerCategories")]
        public ExplorerCategory[] AllExplorerCategories { get; set; }

        [DataMember(Name = "ExplorerConfigUserOptionsAllExplorerFavorites")]
        public BaseObjectTypes[] AllExplorerFavorites { get; set; }

        [DataMember(Name = "ExplorerConfigUserOptionsAllExplorerTrayTypes")]
        public TrayType[] AllExplorerTrayTypes { get; set; }

        [DataMember(Name = "ExplorerConfigUserOptionsStartingPoint")]
        public ExplorerStartingPoint[] StartingPoint { get; set; }

        [DataMember(Name = "ExplorerConfigUserOptionsItemLimit")]
        [ApiMember(Name = "ExplorerConfigUserOptionsItemLimit", DataType = "integer", IsRequired = false)]
        public TrimProperty<int> ItemLimit
        {
            get
            {
                // Hands the current field and this option's PropertyIds key to setPropertyValue
                // and stores the result. Reading ItemLimit can therefore change the field, and a
                // value assigned through the setter is what the next read passes in.
                _itemLimit = this.setPropertyValue<TrimProperty<int>>(_itemLimit, PropertyIds.ExplorerConfigUserOptionsItemLimit);
                return _itemLimit;
            }
            set
            {
                _itemLimit = value;
            }
        }
    }

    [DataContract]
    [Route("/UserOptions/FavoriteSearchMethods", Verbs = "POST")]
    [Api("Update FavoriteSearchMethods", BodyParameter = 0)]
    public class FavoriteSearchMethodsUserOptions : IUserOptions, IReturn<UserOptionsResponse>
    {
        /// <summary>
        /// Same member type as RecentSearchMethodsUserOptions; the two differ only in route and
        /// serialized name.
        /// </summary>
        [DataMember(Name = "FavoriteSearchMethodsUserOptionsSearchClauses")]
        public ClausesDictionary SearchClauses { get; set; }
    }

    [DataContract]
    [Route("/UserOptions/MobileConfig", Verbs = "POST")]
    [Api("Update MobileConfig", BodyParameter = 0)]
    public class MobileConfigUserOptions : IUserOptions, IReturn<UserOptionsResponse>
    {
        /// <summary>
        /// Backing fields for HomeMenuItem and ItemLimit, set by the setters and replaced on each
        /// read by the getters.
        /// </summary>
        private TrimProperty<MobileClientMenuItem> _homeMenuItem;
        private TrimProperty<int> _itemLimit;

        [DataMember(Name = "MobileConfigUserOptionsMobileClientMenuItems")]
        public MobileClientMenuItem[] MobileClientMenuItems { get; set; }

        [DataMember(Name = "MobileConfigUserOptionsAllMobileClientMenuItems")]
        public MobileClientMenuItem[] AllMobileClientMenuItems { get; set; }

        /// <summary>
        /// ApiAllowableValues lists the MobileClientMenuItem names in the metadata, and DataType
        /// string shows that the value travels by name.
        /// </summary>
        [DataMember(Name = "MobileConfigUserOptionsHomeMenuItem")]
        [ApiAllowableValues("MobileConfigUserOptionsHomeMenuItem", typeof(MobileClientMenuItem))]
        [ApiMember(Name = "MobileConfigUserOptionsHomeMenuItem", DataType = "string", IsRequired = false)]
        public TrimProperty<MobileClientMenuItem> HomeMenuItem
        {
            get
            {
                // Same pattern as ItemLimit: the field goes through setPropertyValue with the
                // MobileConfigUserOptionsHomeMenuItem key, and the result is kept.
                _homeMenuItem = this.setPropertyValue<TrimProperty<MobileClientMenuItem>>(_homeMenuItem, PropertyIds.MobileConfigUserOptionsHomeMenuItem);
                return _homeMenuItem;
            }
            set
            {
                _homeMenuItem = value;
            }
        }

        [DataMember(Name = "MobileConfigUserOptionsItemLimit")]
        [ApiMember(Name = "MobileConfigUserOptionsItemLimit", DataType = "integer", IsRequired = false)]
        public TrimProperty<int> ItemLimit
        {
            get
            {
                // Uses its own PropertyIds key, separate from the one ExplorerConfigUserOptions
                // uses for its ItemLimit, so the two limits are distinct settings.
                _itemLimit = this.setPropertyValue<TrimProperty<int>>(_itemLimit, PropertyIds.MobileConfigUserOptionsItemLimit);
                return _itemLimit;
            }
            set
            {
                _itemLimit = value;
            }
        }
    }

    [DataContract]
    [Route("/UserOptions/RecentSearchMethods", Verbs = "POST")]
    [Api("Update RecentSearchMethods", BodyParameter = 0)]
    public class RecentSearchMethodsUserOptions : IUserOptions, IReturn<UserOptionsResponse>
    {
        [DataMember(Name = "RecentSearchMethodsUserOptionsSearchClauses")]
        public ClausesDictionary SearchClauses { get; set; }
    }

    [DataContract]
    [Route("/UserOptions/TraySortAndFilter", Verbs = "POST")]
    [Api("Update TraySortAndFilter", BodyParameter = 0)]
    public class TraySortAndFilterUserOptions : IUserOptions, IReturn<UserOptionsResponse>
    {
        /// <summary>
        /// Each default sort has its own dictionary type, so favorites and record trays are set
        /// independently.
        /// </summary>
        [DataMember(Name = "TraySortAndFilterUserOptionsDefaultFavoritesSort")]
        public BaseObjectTypeStringDictionary DefaultFavoritesSort { get; set; }

        [DataMember(Name = "TraySortAndFilterUserOptionsDefaultRecordSort")]
        public TrayTypeStringDictionary DefaultRecordSort { get; set; }
    }
}
