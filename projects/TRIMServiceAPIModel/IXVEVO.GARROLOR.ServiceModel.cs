/*
 * Declares the ServiceStack request and response types for a set of HTTP endpoints: drive items,
 * file sending and writing, object, property, search-clause and command definitions, enums, menus,
 * icons, localised strings, user options, version and application settings. Each request class
 * carries a Route attribute that binds a URL path and verbs to it, and an IReturn<T> marker that
 * names its matching response type, so typed clients get the right type back without casting.
 * Every response implements IHasResponseStatus, which lets ServiceStack write error details into
 * ResponseStatus instead of the normal payload. The ApiMember and ApiAllowableValues attributes
 * only add metadata for generated API documentation; they do not validate input. The closing
 * region holds small parameter classes whose serialized member names carry a prefix.
 */
using System;
using System.Runtime.Serialization;
using ServiceStack;
namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// Accepts both GET and POST on /DriveItems, so the same query-style properties can arrive in
    /// the query string or in a posted body; every property is optional, and an unset string stays
    /// null.
    /// </summary>
    [Route("/DriveItems", "GET,POST")]
    [Api(Description = "None")]
    public class DriveItems
        : ISDKObjectRequest
        , IReturn<DriveItemsResponse>
    {
        [ApiMember(Name = "Url", DataType = "string", IsRequired = false, Verb = "GET,POST", ParameterType = "query", AllowMultiple = false, Description = "The drive item")]
        public string Url { get; set; }

        /// <summary>
        /// The ApiMember description says this selects the user's root folder; how it combines with
        /// FolderId or ItemId when several are sent is decided by the service, not here.
        /// </summary>
        [ApiMember(Name = "UserId", DataType = "string", IsRequired = false, Verb = "GET,POST", ParameterType = "query", AllowMultiple = false, Description = "Get the items in the users root folder")]
        public string UserId { get; set; }

        [ApiMember(Name = "FolderId", DataType = "string", IsRequired = false, Verb = "GET,POST", ParameterType = "query", AllowMultiple = false, Description = "Id of the folder to get child items for.")]
        public string FolderId { get; set; }

        [ApiMember(Name = "ItemId", DataType = "string", IsRequired = false, Verb = "GET,POST", ParameterType = "query", AllowMultiple = false, Description = "Id of the item to get.")]
        public string ItemId { get; set; }

        /// <summary>
        /// Used together with FolderId when listing a folder's children, per its description;
        /// nothing in this class enforces that the two are sent together.
        /// </summary>
        [ApiMember(Name = "DriveId", DataType = "string", IsRequired = false, Verb = "GET,POST", ParameterType = "query", AllowMultiple = false, Description = "DriveId to use when getting folder children.")]
        public string DriveId { get; set; }

        [ApiMember(Name = "Search", DataType = "string", IsRequired = false, Verb = "GET,POST", ParameterType = "query", AllowMultiple = false, Description = "")]
        public string Search { get; set; }

        /// <summary>
        /// Declared as bool, so an omitted value binds as false and cannot be told apart from an
        /// explicit false.
        /// </summary>
        [ApiMember(Name = "InTrim", DataType = "string", IsRequired = false, Verb = "GET,POST", ParameterType = "query", AllowMultiple = false, Description = "")]
        public bool InTrim { get; set; }

        /// <summary>
        /// Has the same name and type as DriveItemsResponse.NextLink, so a value returned in one
        /// response can be assigned straight into the next request.
        /// </summary>
        [ApiMember(Name = "NextLink", DataType = "string", IsRequired = false, Verb = "GET,POST", ParameterType = "query", AllowMultiple = false, Description = "")]
        public string NextLink { get; set; }
    }

    /// <summary>
    /// Response for DriveItems; the items reuse the DriveItem class, which also serves as its own
    /// request type on the /DriveItem route.
    /// </summary>
    public class DriveItemsResponse
        : IHasResponseStatus
    {
        public DriveItemsResponse()
        {
            // Starts as an empty array rather than null, so a caller can loop over DriveItems even
            // when the service adds no items.
            this.DriveItems = new DriveItem[0];
            // Starts as an empty status object so callers can read ResponseStatus without a null
            // check; ServiceStack fills it with error details when the request fails.
            ResponseStatus = new ResponseStatus();
        }

        public DriveItem[] DriveItems { get; set; }

        /// <summary>
        /// Left null by the constructor; callers should treat null as "no further page value
        /// supplied".
        /// </summary>
        public string NextLink { get; set; }

        public ResponseStatus ResponseStatus { get; set; }
    }

    /// <summary>
    /// POST-only endpoint; every parameter is bound from the query string or body, and the response
    /// carries only a status, so success or failure is all a caller learns.
    /// </summary>
    [Route("/SendFile", "POST")]
    [Api(Description = "None")]
    public class SendFile
        : ISDKObjectRequest
        , IReturn<SendFileResponse>
    {
        /// <summary>
        /// A long with no nullable wrapper, so an omitted Uri binds as 0 rather than null.
        /// </summary>
        [ApiMember(Name = "Uri", DataType = "integer", IsRequired = false, Verb = "POST", ParameterType = "query", AllowMultiple = false, Description = "")]
        public long Uri { get; set; }

        [ApiMember(Name = "TeamId", DataType = "string", IsRequired = false, Verb = "POST", ParameterType = "query", AllowMultiple = false, Description = "")]
        public string TeamId { get; set; }

        [ApiMember(Name = "ChannelId", DataType = "string", IsRequired = false, Verb = "POST", ParameterType = "query", AllowMultiple = false, Description = "")]
        public string ChannelId { get; set; }

        /// <summary>
        /// Nullable, so the service can tell three cases apart: null when the caller omits it,
        /// true, and false.
        /// </summary>
        [ApiMember(Name = "MakeNewRevision", DataType = "boolean", IsRequired = false, Verb = "POST", ParameterType = "query", AllowMultiple = false, Description = "")]
        public bool? MakeNewRevision { get; set; }

        [ApiMember(Name = "Comments", DataType = "string", IsRequired = false, Verb = "POST", ParameterType = "query", AllowMultiple = false, Description = "")]
        public string Comments { get; set; }
    }

    public class SendFileResponse
        : IHasResponseStatus
    {
        public SendFileResponse()
        {
            ResponseStatus = new ResponseStatus();
        }

        public ResponseStatus ResponseStatus { get; set; }
    }

    /// <summary>
    /// Serves as the GET /DriveItem request and as the element type of
    /// DriveItemsResponse.DriveItems, so any property added here appears in both places.
    /// </summary>
    [Route("/DriveItem", "GET")]
    [Api(Description = "None")]
    public class DriveItem
        : ISDKObjectRequest
        , IReturn<DriveItemResponse>
    {
        [ApiMember(Name = "Id", DataType = "string", IsRequired = false, Verb = "GET", ParameterType = "query", AllowMultiple = false, Description = "The drive item")]
        public string Id { get; set; }

        [ApiMember(Name = "Name", DataType = "string", IsRequired = false, Verb = "GET", ParameterType = "query", AllowMultiple = false, Description = "The drive item")]
        public string Name { get; set; }

        /// <summary>
        /// An enum, bound from its name in the query string; an omitted value leaves the enum's
        /// default member.
        /// </summary>
        [ApiMember(Name = "DriveItemType", DataType = "string", IsRequired = false, Verb = "GET", ParameterType = "query", AllowMultiple = false, Description = "The drive item type")]
        public DriveItemType DriveItemType { get; set; }

        [ApiMember(Name = "UpToDate", DataType = "string", IsRequired = false, Verb = "GET", ParameterType = "query", AllowMultiple = false, Description = "")]
        public bool UpToDate { get; set; }

        [ApiMember(Name = "Size", DataType = "integer", IsRequired = false, Verb = "GET", ParameterType = "query", AllowMultiple = false, Description = "")]
        public long Size { get; set; }

        [ApiMember(Name = "ChildCount", DataType = "string", IsRequired = false, Verb = "GET", ParameterType = "query", AllowMultiple = false, Description = "")]
        public int ChildCount { get; set; }

        /// <summary>
        /// An array of long identifiers; when none are supplied it stays null, unlike the arrays
        /// that the response constructors initialise.
        /// </summary>
        [ApiMember(Name = "Uris", DataType = "string", IsRequired = false, Verb = "GET", ParameterType = "query", AllowMultiple = false, Description = "")]
        public long[] Uris { get; set; }

        [ApiMember(Name = "CTag", DataType = "string", IsRequired = false, Verb = "GET", ParameterType = "query", AllowMultiple = false, Description = "")]
        public string CTag { get; set; }

        /// <summary>
        /// FilesPlace and PostsPlace share the CheckinPlace type, so each item can hold two
        /// separate places of the same shape.
        /// </summary>
        [ApiMember(Name = "FilesPlace", DataType = "string", IsRequired = false, Verb = "GET", ParameterType = "query", AllowMultiple = false, Description = "")]
        public CheckinPlace FilesPlace { get; set; }

        [ApiMember(Name = "PostsPlace", DataType = "string", IsRequired = false, Verb = "GET", ParameterType = "query", AllowMultiple = false, Description = "")]
        public CheckinPlace PostsPlace { get; set; }

        /// <summary>
        /// A nested Record object; binding a complex type like this from a plain query string
        /// depends on ServiceStack's query parsing, so it is normally filled through a serialized
        /// body or a response.
        /// </summary>
        [ApiMember(Name = "Record", DataType = "string", IsRequired = false, Verb = "GET", ParameterType = "query", AllowMultiple = false, Description = "")]
        public Record Record { get; set; }

        /// <summary>
        /// Self-referencing: a DriveItem can hold another DriveItem as its folder, and each level
        /// may hold its own Folder, so serializing a deep chain produces nested JSON of the same
        /// depth.
        /// </summary>
        [ApiMember(Name = "Folder", DataType = "string", IsRequired = false, Verb = "GET", ParameterType = "query", AllowMultiple = false, Description = "")]
        public DriveItem Folder { get; set; }

        [ApiMember(Name = "WebUrl", DataType = "string", IsRequired = false, Verb = "GET", ParameterType = "query", AllowMultiple = false, Description = "")]
        public string WebUrl { get; set; }

        [ApiMember(Name = "WebDavUrl", DataType = "string", IsRequired = false, Verb = "GET", ParameterType = "query", AllowMultiple = false, Description = "")]
        public string WebDavUrl { get; set; }

        [ApiMember(Name = "UserHasAccess", DataType = "boolean", IsRequired = false, Verb = "GET", ParameterType = "query", AllowMultiple = false, Description = "")]
        public bool UserHasAccess { get; set; }

        [ApiMember(Name = "DriveId", DataType = "string", IsRequired = false, Verb = "GET", ParameterType = "query", AllowMultiple = false, Description = "")]
        public string DriveId { get; set; }

        [ApiMember(Name = "OfficeApp", DataType = "string", IsRequired = false, Verb = "GET", ParameterType = "query", AllowMultiple = false, Description = "")]
        public string OfficeApp { get; set; }
    }

    /// <summary>
    /// The response for /DriveItem holds only ResponseStatus, so a successful call returns just an
    /// empty status object.
    /// </summary>
    public class DriveItemResponse
        : IHasResponseStatus
    {
        public DriveItemResponse()
        {
            ResponseStatus = new ResponseStatus();
        }

        public ResponseStatus ResponseStatus { get; set; }
    }

    /// <summary>
    /// POST-only upload request: the caller sends a file name, an extension and the raw bytes, and
    /// WriteFileResponse returns a file name.
    /// </summary>
    [Route("/WriteFile", "POST")]
    [Api(Description = "None")]
    public class WriteFile
        : ISDKObjectRequest
        , IReturn<WriteFileResponse>
    {
        [ApiMember(Name = "FileName", DataType = "string", IsRequired = false, Verb = "POST", ParameterType = "query", AllowMultiple = false, Description = "")]
        public string FileName { get; set; }

        [ApiMember(Name = "Extension", DataType = "string", IsRequired = false, Verb = "POST", ParameterType = "query", AllowMultiple = false, Description = "")]
        public string Extension { get; set; }

        /// <summary>
        /// A byte array; ServiceStack's JSON serializer writes and reads byte[] as a base64 string,
        /// so a JSON client sends the file content in that form.
        /// </summary>
        [ApiMember(Name = "Data", DataType = "string", IsRequired = false, Verb = "POST", ParameterType = "query", AllowMultiple = false, Description = "The drive item")]
        public byte[] Data { get; set; }
    }
    
    /// <summary>
    /// Response for WriteFile; its FileName starts null and is separate from the request's
    /// FileName, so the service may return a name that differs from the one sent.
    /// </summary>
    public class WriteFileResponse
        : IHasResponseStatus
    {
        public WriteFileResponse()
        {
            ResponseStatus = new ResponseStatus();
        }

        /// <summary>
        /// Null until the service sets it; callers should check for null before using it as a path
        /// or name.
        /// </summary>
        public string FileName { get; set; }

        public ResponseStatus ResponseStatus { get; set; }
    }

    /// <summary>
    /// Object Definition
    /// </summary>
    /// <remarks>
    /// Returns an array of Object Definitions, 
    /// each one containing metadata about one of the Main Objects (e.g. Record, Location) or  Child Objects (e.g. RecordRendition, RecordRevision)
    /// </remarks>
    [Route("/ObjectDef", "GET")]
    [Api(Description = "Returns an array of Object Definitions, each one containing metadata about one of the Main Objects (e.g. Record, Location) or Child Objects (e.g. RecordRendition, RecordRevision)")]
    public class ObjectDefDetails
        : ISDKObjectRequest
        , IReturn<ObjectDefDetailsResponse>
    {
        /// <summary>
        /// The Nullable wrapper means an omitted ObjectType binds as null, which stays distinct
        /// from every TrimObjectType member; ApiAllowableValues lists that enum's names in the
        /// documentation.
        /// </summary>
        [ApiAllowableValues("ObjectType", typeof(TrimObjectType))]
        [ApiMember(Name = "ObjectType", DataType = "string", IsRequired = false, Verb = "GET", ParameterType = "query", AllowMultiple = false, Description = "All objects (Main and Child), just main objects, searchable objects only (those that make sense in a search menu) or those objects supported by the HPRM WebClient.")]
        public TrimObjectType? ObjectType { get; set; }

        /// <summary>
        /// Non-nullable enum, so omitting TrimType yields the enum's default member rather than "no
        /// type".
        /// </summary>
        [ApiAllowableValues("TrimType", typeof(BaseObjectTypes))]
        [ApiMember(Name = "TrimType", DataType = "string", IsRequired = false, Verb = "GET", ParameterType = "query", AllowMultiple = false, Description = "If only one object type is required the object type for which to return a an ObjectDef.")]
        public BaseObjectTypes TrimType { get; set; }

        /// <summary>
        /// The three boolean flags all default to false when omitted, so an empty query asks for
        /// the non-simple form with no data entry or default search forms.
        /// </summary>
        [ApiMember(Name = "SimpleForm", DataType = "boolean", IsRequired = false, Verb = "GET", ParameterType = "query", AllowMultiple = false, Description = "There are objects for which there is a simplified and advanced form (e.g. Checkin Style) send true to get the simple form.")]
        public bool SimpleForm { get; set; }

        [ApiMember(Name = "IncludeDataEntryForms", DataType = "boolean", IsRequired = false, Verb = "GET", ParameterType = "query", AllowMultiple = false, Description = "Should the data entry form definitions be returned as part of the ObjectDef.")]
        public bool IncludeDataEntryForms { get; set; }

        [ApiMember(Name = "IncludeDefaultSearchForms", DataType = "boolean", IsRequired = false, Verb = "GET", ParameterType = "query", AllowMultiple = false, Description = "Should the default search form definitions be returned as part of the ObjectDef.")]
        public bool IncludeDefaultSearchForms { get; set; }
    }
      
    /// <summary>
    /// Response for ObjectDefDetails; the constructor fills the array and status, so both are
    /// non-null before the service runs.
    /// </summary>
    public class ObjectDefDetailsResponse
        : IHasResponseStatus
    {
        public ObjectDefDetailsResponse()
        {
            // An empty array rather than null, so a request that matches no definitions still
            // returns a list callers can iterate.
            ObjectDefs = new ObjectDef[0];
            ResponseStatus = new ResponseStatus();
        }

        public ObjectDef[] ObjectDefs { get; set; }

        public ResponseStatus ResponseStatus { get; set; }
    }

    /// <summary>
    /// Enum Item.
    /// </summary>
    /// <remarks>
    /// Fetch metadata for one or more Enums, includes a Caption for each item.
    /// </remarks>
    [Route("/EnumItem", "GET")]
    [Api(Description = "Fetch metadata for one or more Enums, includes a Caption for each item.")]
    public class EnumItemDetails
        : ISDKObjectRequest
        , IReturn<EnumItemDetailsResponse>        
    {
        /// <summary>
        /// A plain bool, so leaving it out keeps custom values that have no Caption in the results.
        /// </summary>
        [ApiMember(Name = "ExcludeUneditedCustomValues", DataType = "boolean", IsRequired = false, Verb = "GET", ParameterType = "query", AllowMultiple = false, Description = "Specify true to filter out any custom enum values that have not been given a Caption.")]
        public bool ExcludeUneditedCustomValues { get; set; }

        /// <summary>
        /// Marked AllowMultiple in the docs; ServiceStack binds an array property from
        /// comma-separated or repeated query values, for example Enums=A,B gives a two-element
        /// array.
        /// </summary>
        [ApiAllowableValues("Enums", typeof(AllEnumerations))]
        [ApiMember(Name = "Enums", DataType = "string", IsRequired = false, Verb = "GET", ParameterType = "query", AllowMultiple = true, Description = "The Enums for which to fetch metadata.")]
        public AllEnumerations[] Enums { get; set; }
    }

    /// <summary>
    /// Response for EnumItemDetails; EnumItems is a dictionary type and starts empty, so lookups on
    /// an unfilled response find no entries instead of throwing on null.
    /// </summary>
    public class EnumItemDetailsResponse
        : IHasResponseStatus
    {
        public EnumItemDetailsResponse()
        {
            EnumItems = new EnumItemDetailDictionary();
            ResponseStatus = new ResponseStatus();
        }

        public EnumItemDetailDictionary EnumItems { get; set; }

        public ResponseStatus ResponseStatus { get; set; }
    }

    /// <summary>
    /// Search Clause Definition.
    /// </summary>
    /// <remarks>
    /// There are different lists of search clauses available depending on the object type you are searching for.
    /// </remarks>
    [Route("/SearchClauseDef", "GET")]
    [Api(Description = "Multiple lists of search clause definitions available by object type.")]
    public class SearchClauseDefDetails
        : ISDKObjectRequest
        , IReturn<SearchClauseDefDetailsResponse>
    {
        /// <summary>
        /// The only parameter; it is non-nullable, so omitting it asks for the default enum
        /// member's search clauses.
        /// </summary>
        [ApiAllowableValues("TrimType", typeof(BaseObjectTypes))]
        [ApiMember(Name = "TrimType", DataType = "string", IsRequired = false, Verb = "GET", ParameterType = "query", AllowMultiple = false, Description = "The object type for which to return a list of search clause definitions.")]
        public BaseObjectTypes TrimType { get; set; }
    }

    public class SearchClauseDefDetailsResponse
        : IHasResponseStatus
    {
        public SearchClauseDefDetailsResponse()
        {
            SearchClauseDefs = new SearchClauseDef[0];
            ResponseStatus = new ResponseStatus();
        }

        public SearchClauseDef[] SearchClauseDefs { get; set; }

        public ResponseStatus ResponseStatus { get; set; }
    }

    /// <summary>
    /// Same shape as SearchClauseDefDetails, with the same single TrimType parameter, but it
    /// returns SearchClauseOrFieldDef entries in its own response type.
    /// </summary>
    [Route("/SearchClauseOrFieldDef", "GET")]
    [Api(Description = "Multiple lists of search clause and field definitions available by object type.")]
    public class SearchClauseOrFieldDefDetails
        : ISDKObjectRequest
        , IReturn<SearchClauseOrFieldDefDetailsResponse>
    {
        [ApiAllowableValues("TrimType", typeof(BaseObjectTypes))]
        [ApiMember(Name = "TrimType", DataType = "string", IsRequired = false, Verb = "GET", ParameterType = "query", AllowMultiple = false, Description = "The object type for which to return a list of search clause and field definitions.")]
        public BaseObjectTypes TrimType { get; set; }
    }

    public class SearchClauseOrFieldDefDetailsResponse
        : IHasResponseStatus
    {
        public SearchClauseOrFieldDefDetailsResponse()
        {
            SearchClauseOrFieldDefs = new SearchClauseOrFieldDef[0];
            ResponseStatus = new ResponseStatus();
        }

        public SearchClauseOrFieldDef[] SearchClauseOrFieldDefs { get; set; }

        public ResponseStatus ResponseStatus { get; set; }
    }

    /// <summary>
    /// Command Definition.
    /// </summary>
    /// <remarks>
    /// Use this service to list all Commands possible for a  given object type.
    /// 
    /// Specify one of more CommandIds to filter the list.
    /// </remarks>
    [Route("/CommandDef", "GET")]
    [Api(Description = "List of CommandDef objects by CommandId or object type.")]
    public class CommandDefDetails
        : ISDKObjectRequest
        , IReturn<CommandDefDetailsResponse>
    {
        /// <summary>
        /// Per the class remarks, TrimType picks the object type and CommandIds narrows the list.
        /// </summary>
        [ApiAllowableValues("TrimType", typeof(BaseObjectTypes))]
        [ApiMember(Name = "TrimType", DataType = "string", IsRequired = false, Verb = "GET", ParameterType = "query", AllowMultiple = false, Description = "The object type for which to return a list of command definitions.")]
        public BaseObjectTypes TrimType { get; set; }

        /// <summary>
        /// An array of CommandIds values; left null when omitted, which the service can read as "no
        /// filter".
        /// </summary>
        [ApiMember(Name = "CommandIds", DataType = "string", IsRequired = false, Verb = "GET", ParameterType = "query", AllowMultiple = false, Description = "Filter the CommandDefs by CommandId")]
        public CommandIds[] CommandIds { get; set; }
    }

    public class CommandDefDetailsResponse
        : IHasResponseStatus
    {
        public CommandDefDetailsResponse()
        {
            CommandDefs = new CommandDef[0];
            ResponseStatus = new ResponseStatus();
        }

        public CommandDef[] CommandDefs { get; set; }

        public ResponseStatus ResponseStatus { get; set; }
    }

    ///<summary>
    ///Object Menu.
    ///</summary>
    ///<remarks>
    ///Return a complete menu for a given object type
    ///</remarks>	
    [Route("/ObjectMenu", "GET")]
    [Api(Description = "Complete context menu for an object type.")]
    public class ObjectMenuDetails
        : ISDKObjectRequest
        , IReturn<ObjectMenuDetailsResponse>
    {
        [ApiAllowableValues("TrimType", typeof(BaseObjectTypes))]
        [ApiMember(Name = "TrimType", DataType = "string", IsRequired = false, Verb = "GET", ParameterType = "query", AllowMultiple = false, Description = "The object type for which to return a menu.")]
        public BaseObjectTypes TrimType { get; set; }

        [ApiMember(Name = "WebClientMenu", DataType = "boolean", IsRequired = false, Verb = "GET", ParameterType = "query", AllowMultiple = false, Description = "Specify true to get the Web Client menu details.")]
        public bool WebClientMenu { get; set; }
    }

    ///<summary>
    ///Object Menu.response.
    ///</summary>
    ///<remarks>
    ///Return a complete menu for a given object type
    ///</remarks>  
    public class ObjectMenuDetailsResponse
        : IHasResponseStatus
    {
        /// <summary>
        /// Both members start non-null: an empty MenuItem array and an empty status, so a type with
        /// no menu still serializes an empty list.
        /// </summary>
        public ObjectMenuDetailsResponse()
        {
            ObjectMenus = new MenuItem[0];
            ResponseStatus = new ResponseStatus();
        }

        public MenuItem[] ObjectMenus { get; set; }

        public ResponseStatus ResponseStatus { get; set; }
    }

    /// <summary>
    /// Trim Icons.
    /// </summary>
    /// <remarks>
    /// Use this API to fetch either a single icon or a list of all icons.
    /// </remarks>
    [Route("/TrimIcon", "GET")]
    [Route("/TrimIcon/{Id*}", "GET")]
    [Api(Description = "List of all icons")]
    public class TrimIconDetails
        : ISDKObjectRequest
        , IReturn<TrimIconDetailsResponse>
    {
        /// <summary>
        /// Filled either from the query string on /TrimIcon or from the path on /TrimIcon/{Id*};
        /// the trailing * makes the route a wildcard, so the rest of the path, slashes included,
        /// becomes Id, for example /TrimIcon/a/b gives Id "a/b".
        /// </summary>
        [ApiMember(Name = "Id", DataType = "string", IsRequired = false, Verb = "GET", ParameterType = "query", AllowMultiple = false, Description = "Icon Id")]
        public string Id { get; set; }
    }

    /// <summary>
    /// Response for TrimIconDetails; TrimIcons holds one entry or all icons, as the class remarks
    /// describe.
    /// </summary>
    public class TrimIconDetailsResponse
        : IHasResponseStatus
    {
        public TrimIconDetailsResponse()
        {
            TrimIcons = new TrimIcon[0];
            ResponseStatus = new ResponseStatus();
        }

        public TrimIcon[] TrimIcons { get; set; }

        public ResponseStatus ResponseStatus { get; set; }
    }

    /// <summary>
    /// Property or Field definition.
    /// </summary>
    /// <remarks>
    /// For each object type there is different list of definitions for properties and user defined fields.
    /// </remarks>
    [Route("/PropertyDef", "GET")]
    [Api(Description = "A list of Property and user defined field definitions available by object type.")]
    public class PropertyOrFieldDefDetails
        : BasePropertyOrFieldDefDetails
        , IReturn<PropertyOrFieldDefDetailsResponse>
    {
        /// <summary>
        /// Marked IsRequired in the docs only; a missing value still binds as the enum's default
        /// member, because nothing here validates it.
        /// </summary>
        [ApiAllowableValues("TrimType", typeof(BaseObjectTypes))]
        [ApiMember(Name = "TrimType", DataType = "string", IsRequired = true, Verb = "GET", ParameterType = "query", AllowMultiple = false, Description = "The object type for which to return a list of property and field definitions.")]
        public BaseObjectTypes TrimType { get; set; }

        /// <summary>
        /// A non-nullable long, so an omitted ForObject is 0; contrast ForChildObject below, which
        /// is nullable and stays null when omitted.
        /// </summary>
        [ApiMember(Name = "ForObject", DataType = "integer", IsRequired = false, Verb = "GET", ParameterType = "query", AllowMultiple = false, Description = "The object for which to return a list of property and field definitions.")]
        public long ForObject { get; set; }

        /// <summary>
        /// Shares the BaseObjectTypes enum with TrimType, so a child type is chosen from the same
        /// list of names.
        /// </summary>
        [ApiAllowableValues("ChildObjectType", typeof(BaseObjectTypes))]
        [ApiMember(Name = "ChildObjectType", DataType = "string", IsRequired = true, Verb = "GET", ParameterType = "query", AllowMultiple = false, Description = "The child object type for which to return a list of property and field definitions.")]
        public BaseObjectTypes ChildObjectType { get; set; }

        /// <summary>
        /// Nullable, so the service can tell an absent child object (null) apart from an explicit
        /// 0.
        /// </summary>
        [ApiMember(Name = "ForChildObject", DataType = "integer", IsRequired = false, Verb = "GET", ParameterType = "query", AllowMultiple = false, Description = "")]
        public long? ForChildObject { get; set; }
    }

    /// <summary>
    /// Response for PropertyOrFieldDefDetails; PropertiesAndFields starts as an empty list.
    /// </summary>
    public class PropertyOrFieldDefDetailsResponse
        : IHasResponseStatus
    {
        public PropertyOrFieldDefDetailsResponse()
        {
            PropertiesAndFields = new PropertyOrFieldDefList();
            ResponseStatus = new ResponseStatus();
        }

        public PropertyOrFieldDefList PropertiesAndFields { get; set; }

        public ResponseStatus ResponseStatus { get; set; }
    }

    /// <summary>
    /// Property or Field definition for multiple object types.
    /// </summary>
    [Route("/PropertyDefs", "GET")]
    [Api(Description = "Multiple lists of Property and user defined field definitions available by object type.")]
    public class PropertyOrFieldDefDetailsMulti
        : BasePropertyOrFieldDefDetails
        , IReturn<PropertyOrFieldDefDetailsMultiResponse>
    {
        /// <summary>
        /// The array form of TrimType; several types can be sent at once, and the response keys its
        /// results in a dictionary rather than returning one list.
        /// </summary>
        [ApiAllowableValues("TrimType", typeof(BaseObjectTypes))]
        [ApiMember(Name = "TrimType", DataType = "string", IsRequired = true, Verb = "GET", ParameterType = "query", AllowMultiple = true, Description = "One or more TRIM Base object types.")]
        public BaseObjectTypes[] TrimType { get; set; }

        /// <summary>
        /// When left false, UserOptionsProperties in the response stays the empty dictionary that
        /// the constructor created.
        /// </summary>
        [ApiMember(Name = "IncludeUserOptions", DataType = "boolean", IsRequired = false, Verb = "GET", ParameterType = "query", AllowMultiple = false, Description = "True to also include all property definitions for User Options.")]
        public bool IncludeUserOptions { get; set; }
    }

    public class PropertyOrFieldDefDetailsMultiResponse
        : IHasResponseStatus
    {
        /// <summary>
        /// All three members start non-null, so the two dictionaries can be read or added to
        /// straight away even if only one gets filled.
        /// </summary>
        public PropertyOrFieldDefDetailsMultiResponse()
        {
            PropertiesAndFields = new PropertiesDictionary();
            UserOptionsProperties = new UserOptionPropertiesDictionary();
            ResponseStatus = new ResponseStatus();
        }

        public PropertiesDictionary PropertiesAndFields { get; set; }

        public UserOptionPropertiesDictionary UserOptionsProperties { get; set; }

        public ResponseStatus ResponseStatus { get; set; }
    }

    /// <summary>
    /// Fetch program localisation text.
    /// </summary>
    /// <remarks>
    /// Use this API to fetch the MessageIds and their Localised Strings.
    /// </remarks>
    [Route("/Localisation", "GET,POST")]
    [Api(Description = "Fetch Localised Strings for one or more of the items identified in MessageIds.")]
    public class Localisation
        : ISDKObjectRequest
        , IReturn<LocalisationResponse>
    {
        /// <summary>
        /// Taken as a regular expression: for example ^web_.* matches every MessageId that starts
        /// with "web_", and a pattern that matches nothing gives back the empty Messages
        /// dictionary.
        /// </summary>
        [ApiMember(Name = "MatchMessages", DataType = "string", IsRequired = true, Verb = "GET,POST", ParameterType = "query", AllowMultiple = false, Description = "A regular expression identifying which localised strings to fetch. Example ^web_.* to fetch all MessageIds starting with 'web_'. ")]
        public string MatchMessages { get; set; }
    }

    /// <summary>
    /// Response for Localisation; Messages starts empty, so callers can look up keys without a null
    /// check.
    /// </summary>
    public class LocalisationResponse
        : IHasResponseStatus
    {
        public LocalisationResponse()
        {
            Messages = new MessagesDictionary();
            ResponseStatus = new ResponseStatus();
        }

        public MessagesDictionary Messages { get; set; }

        public ResponseStatus ResponseStatus { get; set; }
    }

    /// <summary>
    /// User Options.
    /// </summary>
    /// <remarks>
    /// The UserOptionSet parameter defines what set of options are requested.
    /// </remarks>
    [Route("/UserOptions/{UserOptionSet}", "GET")]
    [Api(Description = "Fetch the various options set by the user in the Content Manager client.")]
    public class UserOptions
        : ISDKObjectRequest
        , IReturn<UserOptionsResponse>
    {
        /// <summary>
        /// Bound from the {UserOptionSet} segment of the route path rather than the query string,
        /// and parsed by name into UserOptionSetIds, for example /UserOptions/Name with Name as one
        /// of that enum's members.
        /// </summary>
        [ApiAllowableValues("UserOptionSet", typeof(UserOptionSetIds))]
        [ApiMember(Name = "UserOptionSet", DataType = "string", IsRequired = true, Verb = "GET", ParameterType = "path", AllowMultiple = false, Description = "Select the option set to return.")]
        public UserOptionSetIds UserOptionSet { get; set; }
    }

    public class UserOptionsResponse
        : IHasResponseStatus
    {
        public UserOptionsResponse()
        {
            ResponseStatus = new ResponseStatus();
        }

        /// <summary>
        /// Typed as an interface and not set by the constructor, so it stays null until the service
        /// assigns a concrete options object; the concrete type depends on the set requested.
        /// </summary>
        public IUserOptions UserOptions { get; set; }

        public ResponseStatus ResponseStatus { get; set; }
    }

    /// <summary>
    /// A request with no properties: GET /Version needs no parameters, and unlike most requests
    /// here it does not implement ISDKObjectRequest.
    /// </summary>
    [Route("/Version", "GET")]
    [Api(Description = "Get the Content Manager Version.")]
    public class Version
        : IReturn<VersionResponse>
    {
        
    }

    public class VersionResponse
        : IHasResponseStatus
    {
        public VersionResponse()
        {
            ResponseStatus = new ResponseStatus();
        }

        public int Version { get; set; }

        public string SoftwareVersion { get; set; }

        public ResponseStatus ResponseStatus { get; set; }
    }

    /// <summary>
    /// Also a parameterless GET without ISDKObjectRequest; its response repeats the version fields
    /// of VersionResponse and adds time zones and languages.
    /// </summary>
    [Route("/ApplicationSettings", "GET")]
    [Api(Description = "Get the Content Manager TrimApplication.")]
    public class ApplicationSettings
        : IReturn<ApplicationSettingsResponse>
    {
       
    }

    public class ApplicationSettingsResponse
        : IHasResponseStatus
    {
        public ApplicationSettingsResponse()
        {
            ResponseStatus = new ResponseStatus();
        }

        /// <summary>
        /// The constructor does not set Timezones or SupportedLanguages, so both stay null until
        /// the service fills them, unlike the arrays in the other responses.
        /// </summary>
        public string[] Timezones { get; set; }

        public Language[] SupportedLanguages { get; set; }

        public int Version { get; set; }

        public string SoftwareVersion { get; set; }

        public ResponseStatus ResponseStatus { get; set; }
    }


   

    #region Service-specific parameters

#pragma warning disable 1591

    public class RecordDataEntryFormParameters
    {
        /// <summary>
        /// DataMember gives a serialized name made of the class name without its "Parameters"
        /// suffix, an underscore and the property name: here RecordDataEntryForm plus FromFileName.
        /// </summary>
        [DataMember(Name = "RecordDataEntryForm_FromFileName")]
        public string FromFileName { get; set; }



    }

    /// <summary>
    /// Following the same naming pattern, Number is given the serialized name TextPage_Number.
    /// </summary>
    public class TextPageParameters
    {
        [DataMember(Name = "TextPage_Number")]
        public int Number { get; set; }

    }

    /// <summary>
    /// Uses TrimDateTime rather than System.DateTime; the same type is used by
    /// CanMakeInactiveParameters below.
    /// </summary>
    public class ContentRemovalsParameters
    {
        [DataMember(Name = "ContentRemovals_AfterThisDate")]
        public TrimDateTime AfterThisDate { get; set; }
    }

    public class CanMakeInactiveParameters
    {
        [DataMember(Name = "CanMakeInactive_NewInactiveDate")]
        public TrimDateTime NewInactiveDate { get; set; }
    }

    /// <summary>
    /// A long whose serialized name is EnabledActionCommandIds_SelectedRecordAction; when the value
    /// is absent it keeps the default of 0.
    /// </summary>
    public class EnabledActionCommandIdsParameters
    {
        [DataMember(Name = "EnabledActionCommandIds_SelectedRecordAction")]
        public long SelectedRecordAction { get; set; }
    }

#pragma warning restore 1591

    #endregion Service-specific parameters
}
