/*
 * Defines the request body posted to /UserOptions/Startup to change startup options, answered with
 * a UserOptionsResponse. Each option is a private field behind a public property. The getter sends
 * the field and the option's PropertyIds value through setPropertyValue and stores the returned
 * value, while the setter only assigns. Twenty-four options are TrimProperty<bool> flags.
 * StartPointForDesktop alone carries an enum, DesktopStartStates, and is documented as a string
 * limited to that enum's values. Every wire key is the property name prefixed with
 * StartupUserOptions.
 */
using System.Runtime.Serialization;
using ServiceStack;


namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// Route binds this type to POST only. DataContract limits serialization to the
    /// DataMember-marked properties below.
    /// </summary>
    [DataContract]
    [Api("Update Startup", BodyParameter = 0)]
    [Route("/UserOptions/Startup", "POST")]
    public class StartupUserOptions : IUserOptions, IReturn<UserOptionsResponse>
    {

        /// <summary>
        /// Fields are written from two places, the setter and each getter call. Code that reads a
        /// field directly may therefore see a value that has not yet been through setPropertyValue.
        /// </summary>
        private TrimProperty<bool> _activityDue;

        /// <summary>
        /// ApiMember feeds the API metadata and DataMember fixes the serialized key; both use the
        /// same name, StartupUserOptionsActivityDue. Changing one without the other would make the
        /// documented name differ from the real wire key.
        /// </summary>
        [ApiMember(Name="StartupUserOptionsActivityDue", DataType="boolean", IsRequired=false)]
        [DataMember(Name="StartupUserOptionsActivityDue")]
        public TrimProperty<bool> ActivityDue
        {
            get
            {
                // Whatever setPropertyValue returns, even a different instance, becomes the stored
                // value seen by later reads.
                this._activityDue = this.setPropertyValue<TrimProperty<bool>>(this._activityDue, PropertyIds.StartupUserOptionsActivityDue);
                return this._activityDue; 
            }
            // Plain assignment with no call to setPropertyValue; deserializing a request body
            // fills the option through this setter.
            set { this._activityDue = value;}
        }
        
        
        /// <summary>
        /// Backing field for CheckinStyles, used only by its two accessors in this class.
        /// </summary>
        private TrimProperty<bool> _checkinStyles;

        [ApiMember(Name="StartupUserOptionsCheckinStyles", DataType="boolean", IsRequired=false)]
        [DataMember(Name="StartupUserOptionsCheckinStyles")]
        public TrimProperty<bool> CheckinStyles
        {
            get
            {
                // Each getter must pass its own id. A getter copied from another property and left
                // with that property's id would hand setPropertyValue the wrong id for this field.
                this._checkinStyles = this.setPropertyValue<TrimProperty<bool>>(this._checkinStyles, PropertyIds.StartupUserOptionsCheckinStyles);
                return this._checkinStyles; 
            }
            set { this._checkinStyles = value;}
        }
        
        
        /// <summary>
        /// ClassificationBrowser and ClientMatterHierarchy follow the same get and set pattern,
        /// each with its own id.
        /// </summary>
        private TrimProperty<bool> _classificationBrowser;

        [ApiMember(Name="StartupUserOptionsClassificationBrowser", DataType="boolean", IsRequired=false)]
        [DataMember(Name="StartupUserOptionsClassificationBrowser")]
        public TrimProperty<bool> ClassificationBrowser
        {
            get
            {
                this._classificationBrowser = this.setPropertyValue<TrimProperty<bool>>(this._classificationBrowser, PropertyIds.StartupUserOptionsClassificationBrowser);
                return this._classificationBrowser; 
            }
            set { this._classificationBrowser = value;}
        }
        
        
        private TrimProperty<bool> _clientMatterHierarchy;

        [ApiMember(Name="StartupUserOptionsClientMatterHierarchy", DataType="boolean", IsRequired=false)]
        [DataMember(Name="StartupUserOptionsClientMatterHierarchy")]
        public TrimProperty<bool> ClientMatterHierarchy
        {
            get
            {
                this._clientMatterHierarchy = this.setPropertyValue<TrimProperty<bool>>(this._clientMatterHierarchy, PropertyIds.StartupUserOptionsClientMatterHierarchy);
                return this._clientMatterHierarchy; 
            }
            set { this._clientMatterHierarchy = value;}
        }
        
        
        private TrimProperty<bool> _dashboard;

        [ApiMember(Name="StartupUserOptionsDashboard", DataType="boolean", IsRequired=false)]
        [DataMember(Name="StartupUserOptionsDashboard")]
        public TrimProperty<bool> Dashboard
        {
            get
            {
                // The explicit type argument is the field's own type, TrimProperty<bool>, matching
                // the assignment back into the field.
                this._dashboard = this.setPropertyValue<TrimProperty<bool>>(this._dashboard, PropertyIds.StartupUserOptionsDashboard);
                return this._dashboard; 
            }
            set { this._dashboard = value;}
        }
        
        
        /// <summary>
        /// DocumentsCheckedOut is a flag independent of the tray flags that follow.
        /// </summary>
        private TrimProperty<bool> _documentsCheckedOut;

        [ApiMember(Name="StartupUserOptionsDocumentsCheckedOut", DataType="boolean", IsRequired=false)]
        [DataMember(Name="StartupUserOptionsDocumentsCheckedOut")]
        public TrimProperty<bool> DocumentsCheckedOut
        {
            get
            {
                this._documentsCheckedOut = this.setPropertyValue<TrimProperty<bool>>(this._documentsCheckedOut, PropertyIds.StartupUserOptionsDocumentsCheckedOut);
                return this._documentsCheckedOut; 
            }
            set { this._documentsCheckedOut = value;}
        }
        
        
        /// <summary>
        /// DueTray and InDueTray, further down, are two distinct options with separate fields, ids
        /// and wire keys; nothing here ties one to the other.
        /// </summary>
        private TrimProperty<bool> _dueTray;

        [ApiMember(Name="StartupUserOptionsDueTray", DataType="boolean", IsRequired=false)]
        [DataMember(Name="StartupUserOptionsDueTray")]
        public TrimProperty<bool> DueTray
        {
            get
            {
                this._dueTray = this.setPropertyValue<TrimProperty<bool>>(this._dueTray, PropertyIds.StartupUserOptionsDueTray);
                return this._dueTray; 
            }
            set { this._dueTray = value;}
        }
        
        
        /// <summary>
        /// Explorer flag, stored and read like the other booleans.
        /// </summary>
        private TrimProperty<bool> _explorer;

        [ApiMember(Name="StartupUserOptionsExplorer", DataType="boolean", IsRequired=false)]
        [DataMember(Name="StartupUserOptionsExplorer")]
        public TrimProperty<bool> Explorer
        {
            get
            {
                this._explorer = this.setPropertyValue<TrimProperty<bool>>(this._explorer, PropertyIds.StartupUserOptionsExplorer);
                return this._explorer; 
            }
            set { this._explorer = value;}
        }
        
        
        /// <summary>
        /// First of the five Favorite* flags (classifications, locations, records, searches,
        /// workflows), each a separate option with its own id.
        /// </summary>
        private TrimProperty<bool> _favoriteClassifications;

        [ApiMember(Name="StartupUserOptionsFavoriteClassifications", DataType="boolean", IsRequired=false)]
        [DataMember(Name="StartupUserOptionsFavoriteClassifications")]
        public TrimProperty<bool> FavoriteClassifications
        {
            get
            {
                this._favoriteClassifications = this.setPropertyValue<TrimProperty<bool>>(this._favoriteClassifications, PropertyIds.StartupUserOptionsFavoriteClassifications);
                return this._favoriteClassifications; 
            }
            set { this._favoriteClassifications = value;}
        }
        
        
        private TrimProperty<bool> _favoriteLocations;

        [ApiMember(Name="StartupUserOptionsFavoriteLocations", DataType="boolean", IsRequired=false)]
        [DataMember(Name="StartupUserOptionsFavoriteLocations")]
        public TrimProperty<bool> FavoriteLocations
        {
            get
            {
                this._favoriteLocations = this.setPropertyValue<TrimProperty<bool>>(this._favoriteLocations, PropertyIds.StartupUserOptionsFavoriteLocations);
                return this._favoriteLocations; 
            }
            set { this._favoriteLocations = value;}
        }
        
        
        private TrimProperty<bool> _favoriteRecords;

        [ApiMember(Name="StartupUserOptionsFavoriteRecords", DataType="boolean", IsRequired=false)]
        [DataMember(Name="StartupUserOptionsFavoriteRecords")]
        public TrimProperty<bool> FavoriteRecords
        {
            get
            {
                // The id passed here is PropertyIds.StartupUserOptionsFavoriteRecords, the same
                // suffix as the DataMember key above.
                this._favoriteRecords = this.setPropertyValue<TrimProperty<bool>>(this._favoriteRecords, PropertyIds.StartupUserOptionsFavoriteRecords);
                return this._favoriteRecords; 
            }
            set { this._favoriteRecords = value;}
        }
        
        
        private TrimProperty<bool> _favoriteSearches;

        [ApiMember(Name="StartupUserOptionsFavoriteSearches", DataType="boolean", IsRequired=false)]
        [DataMember(Name="StartupUserOptionsFavoriteSearches")]
        public TrimProperty<bool> FavoriteSearches
        {
            get
            {
                this._favoriteSearches = this.setPropertyValue<TrimProperty<bool>>(this._favoriteSearches, PropertyIds.StartupUserOptionsFavoriteSearches);
                return this._favoriteSearches; 
            }
            set { this._favoriteSearches = value;}
        }
        
        
        private TrimProperty<bool> _favoriteWorkflows;

        [ApiMember(Name="StartupUserOptionsFavoriteWorkflows", DataType="boolean", IsRequired=false)]
        [DataMember(Name="StartupUserOptionsFavoriteWorkflows")]
        public TrimProperty<bool> FavoriteWorkflows
        {
            get
            {
                this._favoriteWorkflows = this.setPropertyValue<TrimProperty<bool>>(this._favoriteWorkflows, PropertyIds.StartupUserOptionsFavoriteWorkflows);
                return this._favoriteWorkflows; 
            }
            set { this._favoriteWorkflows = value;}
        }
        
        
        /// <summary>
        /// Find is only the C# member name; on the wire the key is StartupUserOptionsFind.
        /// </summary>
        private TrimProperty<bool> _find;

        [ApiMember(Name="StartupUserOptionsFind", DataType="boolean", IsRequired=false)]
        [DataMember(Name="StartupUserOptionsFind")]
        public TrimProperty<bool> Find
        {
            get
            {
                this._find = this.setPropertyValue<TrimProperty<bool>>(this._find, PropertyIds.StartupUserOptionsFind);
                return this._find; 
            }
            set { this._find = value;}
        }
        
        
        /// <summary>
        /// InDueTray has its own field and id, apart from DueTray above.
        /// </summary>
        private TrimProperty<bool> _inDueTray;

        [ApiMember(Name="StartupUserOptionsInDueTray", DataType="boolean", IsRequired=false)]
        [DataMember(Name="StartupUserOptionsInDueTray")]
        public TrimProperty<bool> InDueTray
        {
            get
            {
                this._inDueTray = this.setPropertyValue<TrimProperty<bool>>(this._inDueTray, PropertyIds.StartupUserOptionsInDueTray);
                return this._inDueTray; 
            }
            set { this._inDueTray = value;}
        }
        
        
        /// <summary>
        /// InTray is a separate flag from InDueTray and from WorkTray at the end of the class.
        /// </summary>
        private TrimProperty<bool> _inTray;

        [ApiMember(Name="StartupUserOptionsInTray", DataType="boolean", IsRequired=false)]
        [DataMember(Name="StartupUserOptionsInTray")]
        public TrimProperty<bool> InTray
        {
            get
            {
                this._inTray = this.setPropertyValue<TrimProperty<bool>>(this._inTray, PropertyIds.StartupUserOptionsInTray);
                return this._inTray; 
            }
            set { this._inTray = value;}
        }
        
        
        /// <summary>
        /// NewItem flag, read through setPropertyValue like the rest.
        /// </summary>
        private TrimProperty<bool> _newItem;

        [ApiMember(Name="StartupUserOptionsNewItem", DataType="boolean", IsRequired=false)]
        [DataMember(Name="StartupUserOptionsNewItem")]
        public TrimProperty<bool> NewItem
        {
            get
            {
                this._newItem = this.setPropertyValue<TrimProperty<bool>>(this._newItem, PropertyIds.StartupUserOptionsNewItem);
                return this._newItem; 
            }
            set { this._newItem = value;}
        }
        
        
        /// <summary>
        /// OfflineRecords flag with its own backing field.
        /// </summary>
        private TrimProperty<bool> _offlineRecords;

        [ApiMember(Name="StartupUserOptionsOfflineRecords", DataType="boolean", IsRequired=false)]
        [DataMember(Name="StartupUserOptionsOfflineRecords")]
        public TrimProperty<bool> OfflineRecords
        {
            get
            {
                this._offlineRecords = this.setPropertyValue<TrimProperty<bool>>(this._offlineRecords, PropertyIds.StartupUserOptionsOfflineRecords);
                return this._offlineRecords; 
            }
            set { this._offlineRecords = value;}
        }
        
        
        /// <summary>
        /// RecentContainers and RecentDocuments are separate flags, not one setting.
        /// </summary>
        private TrimProperty<bool> _recentContainers;

        [ApiMember(Name="StartupUserOptionsRecentContainers", DataType="boolean", IsRequired=false)]
        [DataMember(Name="StartupUserOptionsRecentContainers")]
        public TrimProperty<bool> RecentContainers
        {
            get
            {
                this._recentContainers = this.setPropertyValue<TrimProperty<bool>>(this._recentContainers, PropertyIds.StartupUserOptionsRecentContainers);
                return this._recentContainers; 
            }
            set { this._recentContainers = value;}
        }
        
        
        private TrimProperty<bool> _recentDocuments;

        [ApiMember(Name="StartupUserOptionsRecentDocuments", DataType="boolean", IsRequired=false)]
        [DataMember(Name="StartupUserOptionsRecentDocuments")]
        public TrimProperty<bool> RecentDocuments
        {
            get
            {
                this._recentDocuments = this.setPropertyValue<TrimProperty<bool>>(this._recentDocuments, PropertyIds.StartupUserOptionsRecentDocuments);
                return this._recentDocuments; 
            }
            set { this._recentDocuments = value;}
        }
        
        
        /// <summary>
        /// Requests flag; like every option here it is optional in the metadata.
        /// </summary>
        private TrimProperty<bool> _requests;

        [ApiMember(Name="StartupUserOptionsRequests", DataType="boolean", IsRequired=false)]
        [DataMember(Name="StartupUserOptionsRequests")]
        public TrimProperty<bool> Requests
        {
            get
            {
                this._requests = this.setPropertyValue<TrimProperty<bool>>(this._requests, PropertyIds.StartupUserOptionsRequests);
                return this._requests; 
            }
            set { this._requests = value;}
        }
        
        
        /// <summary>
        /// The only non-boolean option in this class: it wraps a DesktopStartStates value in
        /// TrimProperty, so it carries one of that enum's members rather than true or false.
        /// </summary>
        private TrimProperty<DesktopStartStates> _startPointForDesktop;

        /// <summary>
        /// The metadata lists the type as string, and ApiAllowableValues enumerates the
        /// DesktopStartStates names as the accepted values. This suits ServiceStack's default of
        /// writing enums by name.
        /// </summary>
        [ApiMember(Name="StartupUserOptionsStartPointForDesktop", DataType="string", IsRequired=false)]
        [ApiAllowableValues("StartupUserOptionsStartPointForDesktop", typeof(DesktopStartStates))]
        [DataMember(Name="StartupUserOptionsStartPointForDesktop")]
        public TrimProperty<DesktopStartStates> StartPointForDesktop
        {
            get
            {
                // Same read-through call, with TrimProperty<DesktopStartStates> as the type
                // argument, so setPropertyValue is handed the enum wrapper.
                this._startPointForDesktop = this.setPropertyValue<TrimProperty<DesktopStartStates>>(this._startPointForDesktop, PropertyIds.StartupUserOptionsStartPointForDesktop);
                return this._startPointForDesktop; 
            }
            set { this._startPointForDesktop = value;}
        }
        
        
        private TrimProperty<bool> _todoItems;

        [ApiMember(Name="StartupUserOptionsTodoItems", DataType="boolean", IsRequired=false)]
        [DataMember(Name="StartupUserOptionsTodoItems")]
        public TrimProperty<bool> TodoItems
        {
            get
            {
                this._todoItems = this.setPropertyValue<TrimProperty<bool>>(this._todoItems, PropertyIds.StartupUserOptionsTodoItems);
                return this._todoItems; 
            }
            set { this._todoItems = value;}
        }
        
        
        /// <summary>
        /// UserLabels flag with its own field and PropertyIds value.
        /// </summary>
        private TrimProperty<bool> _userLabels;

        [ApiMember(Name="StartupUserOptionsUserLabels", DataType="boolean", IsRequired=false)]
        [DataMember(Name="StartupUserOptionsUserLabels")]
        public TrimProperty<bool> UserLabels
        {
            get
            {
                this._userLabels = this.setPropertyValue<TrimProperty<bool>>(this._userLabels, PropertyIds.StartupUserOptionsUserLabels);
                return this._userLabels; 
            }
            set { this._userLabels = value;}
        }
        
        
        /// <summary>
        /// Last option. A new one needs a field, a property with ApiMember and DataMember named
        /// StartupUserOptions plus the property name, and a PropertyIds member passed from its
        /// getter.
        /// </summary>
        private TrimProperty<bool> _workTray;

        [ApiMember(Name="StartupUserOptionsWorkTray", DataType="boolean", IsRequired=false)]
        [DataMember(Name="StartupUserOptionsWorkTray")]
        public TrimProperty<bool> WorkTray
        {
            get
            {
                // Like every getter here, this writes the field as a side effect of reading it.
                this._workTray = this.setPropertyValue<TrimProperty<bool>>(this._workTray, PropertyIds.StartupUserOptionsWorkTray);
                return this._workTray; 
            }
            set { this._workTray = value;}
        }
        
        


    }
}
