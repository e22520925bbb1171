/*
 * Request types that post user option settings, each sent to its own /UserOptions route and
 * answered with a UserOptionsResponse, plus the shared base IUserOptions. Each option is a
 * TrimProperty, or a TrimStringProperty for text, held in a backing field. Its getter passes the
 * field and the matching PropertyIds value to setPropertyValue, stores the result back, and
 * returns it. IUserOptions is a class deriving from PropertySet. Its KnownType list names each
 * option type so data contract serialization accepts them where IUserOptions is declared, and it
 * adds flags for loading from or saving as the global setting.
 */
using System.Runtime.Serialization;
using ServiceStack;
using ServiceStack.Cors;

namespace IXVEVO.GARROLOR.ServiceModel
{
/// Creates a ViewPane user options record for the current user.
[DataContract]  
[Route("/UserOptions/ViewPane", Verbs="POST")]
[Api("Update ViewPane", BodyParameter = GenerateBodyParameter.Always)] 
public class ViewPaneUserOptions : IUserOptions, IReturn<UserOptionsResponse>
{
    /// <summary>
    /// Backing field for the getter below; it is reassigned on every read, not only when the setter
    /// runs.
    /// </summary>
    TrimProperty<bool> _showContactEmailAddress;
    /// <summary>
    /// The serialized and documented name carries the class prefix, so clients send
    /// "ViewPaneUserOptionsShowContactEmailAddress", not "ShowContactEmailAddress".
    /// </summary>
    [DataMember(Name = "ViewPaneUserOptionsShowContactEmailAddress")]
    [ApiMember(Name = "ViewPaneUserOptionsShowContactEmailAddress", DataType="boolean",IsRequired = false)]
    public TrimProperty<bool> ShowContactEmailAddress { 
        // After any read, including the serializer's, the field holds whatever setPropertyValue
        // returned for this property id.
        get { _showContactEmailAddress = this.setPropertyValue(_showContactEmailAddress, PropertyIds.ViewPaneUserOptionsShowContactEmailAddress); return _showContactEmailAddress; }
        set { _showContactEmailAddress=value; }
    }

    TrimProperty<bool> _showContactPhoneNumber;
    [DataMember(Name = "ViewPaneUserOptionsShowContactPhoneNumber")]
    [ApiMember(Name = "ViewPaneUserOptionsShowContactPhoneNumber", DataType="boolean",IsRequired = false)]
    public TrimProperty<bool> ShowContactPhoneNumber { 
        // Same pattern as above, keyed by the phone number property id.
        get { _showContactPhoneNumber = this.setPropertyValue(_showContactPhoneNumber, PropertyIds.ViewPaneUserOptionsShowContactPhoneNumber); return _showContactPhoneNumber; }
        set { _showContactPhoneNumber=value; }
    }

    
}

/// Creates a WebClient user options record for the current user.
[DataContract]  
[Route("/UserOptions/WebClient", Verbs="POST")]
[Api("Update WebClient", BodyParameter = GenerateBodyParameter.Always)] 
public class WebClientUserOptions : IUserOptions, IReturn<UserOptionsResponse>
{
    /// <summary>
    /// Text options use TrimStringProperty and are documented as strings; the getter and setter
    /// work the same way as for TrimProperty&lt;bool&gt;.
    /// </summary>
    TrimStringProperty _bypassFileTypes;
    [DataMember(Name = "WebClientUserOptionsBypassFileTypes")]
    [ApiMember(Name = "WebClientUserOptionsBypassFileTypes", DataType="string",IsRequired = false)]
    public TrimStringProperty BypassFileTypes { 
        get { _bypassFileTypes = this.setPropertyValue(_bypassFileTypes, PropertyIds.WebClientUserOptionsBypassFileTypes); return _bypassFileTypes; }
        set { _bypassFileTypes=value; }
    }

    TrimStringProperty _onstreamFileTypes;
    [DataMember(Name = "WebClientUserOptionsOnstreamFileTypes")]
    [ApiMember(Name = "WebClientUserOptionsOnstreamFileTypes", DataType="string",IsRequired = false)]
    public TrimStringProperty OnstreamFileTypes { 
        get { _onstreamFileTypes = this.setPropertyValue(_onstreamFileTypes, PropertyIds.WebClientUserOptionsOnstreamFileTypes); return _onstreamFileTypes; }
        set { _onstreamFileTypes=value; }
    }

    /// <summary>
    /// Integer option, wrapped as TrimProperty&lt;int&gt; and documented with the "integer" data
    /// type.
    /// </summary>
    TrimProperty<int> _pageSize;
    [DataMember(Name = "WebClientUserOptionsPageSize")]
    [ApiMember(Name = "WebClientUserOptionsPageSize", DataType="integer",IsRequired = false)]
    public TrimProperty<int> PageSize { 
        get { _pageSize = this.setPropertyValue(_pageSize, PropertyIds.WebClientUserOptionsPageSize); return _pageSize; }
        set { _pageSize=value; }
    }

    /// <summary>
    /// Timezone is carried as a string option under the prefixed name
    /// "WebClientUserOptionsTimezone".
    /// </summary>
    TrimStringProperty _timezone;
    [DataMember(Name = "WebClientUserOptionsTimezone")]
    [ApiMember(Name = "WebClientUserOptionsTimezone", DataType="string",IsRequired = false)]
    public TrimStringProperty Timezone { 
        get { _timezone = this.setPropertyValue(_timezone, PropertyIds.WebClientUserOptionsTimezone); return _timezone; }
        set { _timezone=value; }
    }

    
}

/// Creates a WebClientCommandBar user options record for the current user.
[DataContract]  
[Route("/UserOptions/WebClientCommandBar", Verbs="POST")]
[Api("Update WebClientCommandBar", BodyParameter = GenerateBodyParameter.Always)] 
public class WebClientCommandBarUserOptions : IUserOptions, IReturn<UserOptionsResponse>
{
}

// A new option type must also be listed here; otherwise the data contract serializer will not
// accept it where an IUserOptions is expected.
[DataContract]  
[KnownType(typeof(AppearanceUserOptions))]
[KnownType(typeof(BlockedSearchMethodsUserOptions))]
[KnownType(typeof(CascadePropertiesUserOptions))]
[KnownType(typeof(CommandShortcutsUserOptions))]
[KnownType(typeof(ConsignmentLogUserOptions))]
[KnownType(typeof(CustomUserTypesUserOptions))]
[KnownType(typeof(DashboardConfigUserOptions))]
[KnownType(typeof(DroppedFilesUserOptions))]
[KnownType(typeof(DroppedFoldersUserOptions))]
[KnownType(typeof(DropzoneUserOptions))]
[KnownType(typeof(ElasticSearchMetadataUserOptions))]
[KnownType(typeof(EmailUserOptions))]
[KnownType(typeof(EmailingRecordsUserOptions))]
[KnownType(typeof(ExplorerConfigUserOptions))]
[KnownType(typeof(ExternalSharingUserOptions))]
[KnownType(typeof(FavoriteSearchMethodsUserOptions))]
[KnownType(typeof(FileTypesUserOptions))]
[KnownType(typeof(GisDataUserOptions))]
[KnownType(typeof(IntegrationUserOptions))]
[KnownType(typeof(LocaleUserOptions))]
[KnownType(typeof(MobileConfigUserOptions))]
[KnownType(typeof(OutlookUserOptions))]
[KnownType(typeof(PolicyCentreUserOptions))]
[KnownType(typeof(PrintMergeConfigUserOptions))]
[KnownType(typeof(RecentSearchMethodsUserOptions))]
[KnownType(typeof(ReporterUserOptions))]
[KnownType(typeof(RibbonUserOptions))]
[KnownType(typeof(SearchUserOptions))]
[KnownType(typeof(SelectRecordTypeUserOptions))]
[KnownType(typeof(SortAndFilterUserOptions))]
[KnownType(typeof(SpellingUserOptions))]
[KnownType(typeof(StartupUserOptions))]
[KnownType(typeof(StoreMetadataUserOptions))]
[KnownType(typeof(TraySortAndFilterUserOptions))]
[KnownType(typeof(TreeBoxUserOptions))]
[KnownType(typeof(ViewerUserOptions))]
[KnownType(typeof(ViewPaneUserOptions))]
[KnownType(typeof(WebClientUserOptions))]
[KnownType(typeof(WebClientCommandBarUserOptions))]
public class IUserOptions : PropertySet {

    // A plain bool, not a TrimProperty, so it is false when a request leaves it out.
    [DataMember(Name= "LoadFromGlobalSetting")]
    [ApiMember(Name = "LoadFromGlobalSetting", DataType="boolean",IsRequired = false)]
    public bool LoadFromGlobalSetting {get;set;}

    // Also a plain bool; its serialized name matches the C# name, with no prefix.
    [DataMember(Name= "SaveAsGlobalSetting")]
    [ApiMember(Name = "SaveAsGlobalSetting", DataType="boolean",IsRequired = false)]
    public bool SaveAsGlobalSetting {get;set;}

}
}
