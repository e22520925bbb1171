/*
 * Declares ServiceStack request and response types for channel, chat, drive-user and file-handler
 * endpoints. Each request class binds a path and verbs through Route, names its reply type through
 * IReturn<T>, and documents its query parameters with ApiMember metadata. Each response implements
 * IHasResponseStatus, so ServiceStack can put error details into ResponseStatus instead of a bare
 * failure. Several request classes (ChatMessage, ChatMessageBody, ChatMessageAttachment, Chat,
 * ConversationMember, DriveUser) are also nested as plain data inside other responses, so editing
 * their properties changes those payloads too. Response constructors pre-fill arrays and
 * ResponseStatus, so a new response serializes with empty collections rather than nulls.
 */
using System;
using ServiceStack;

namespace IXVEVO.GARROLOR.ServiceModel
{
#region Teams

    #region Channel
    /// <summary>
    /// Answers GET only. Every parameter is optional, so a bare request binds with null strings and
    /// Skip of 0, and the handler must cope with that combination.
    /// </summary>
    [Route("/ChannelFiles", "GET")]
    [Api(Description = "None")] 
 	public class Channel : ISDKObjectRequest, IReturn<ChannelResponse>
    {
      	[ApiMember(Name="TeamId", Description = "", ParameterType = "query", DataType = "string", IsRequired = false, AllowMultiple = false, Verb="GET")] 
		public string TeamId { get; set; }
		[ApiMember(Name="ChannelId", Description = "", ParameterType = "query", DataType = "string", IsRequired = false, AllowMultiple = false, Verb="GET")] 
		public string ChannelId { get; set; }
		[ApiMember(Name="FolderId", Description = "", ParameterType = "query", DataType = "string", IsRequired = false, AllowMultiple = false, Verb="GET")] 
		public string FolderId { get; set; }
		/// <summary>
		/// Has the same name and type as ChannelResponse.NextLink, so a paging value returned in
		/// one response can be sent back unchanged on the next request.
		/// </summary>
		[ApiMember(Name="NextLink", Description = "", ParameterType = "query", DataType = "string", IsRequired = false, AllowMultiple = false, Verb="GET")] 
		public string NextLink { get; set; }
		[ApiMember(Name="Search", Description = "", ParameterType = "query", DataType = "string", IsRequired = false, AllowMultiple = false, Verb="GET")] 
		public string Search { get; set; }
		/// <summary>
		/// Declared long, so an omitted Skip binds as 0 rather than null. The ApiMember DataType of
		/// "integer" only describes the parameter in the API metadata.
		/// </summary>
		[ApiMember(Name="Skip", Description = "", ParameterType = "query", DataType = "integer", IsRequired = false, AllowMultiple = false, Verb="GET")] 
		public long Skip { get; set; }
    }

    public class ChannelResponse : IHasResponseStatus
    {
		/// <summary>
		/// Starts ChannelItems as an empty array and ResponseStatus as a blank instance. A response
		/// that a handler returns without filling them still serializes as an empty list and an
		/// empty status.
		/// </summary>
		public ChannelResponse()
		{
			this.ChannelItems = new DriveItem[] {};
 			this.ResponseStatus = new ResponseStatus {}; 
		}
		public DriveItem[] ChannelItems { get; set; }

		/// <summary>
		/// Not set by the constructor, so it stays null unless the handler assigns it, unlike
		/// ChannelItems.
		/// </summary>
		public CheckinPlace CheckinPlace { get; set; }

		public string NextLink { get; set; }  

 		public ResponseStatus ResponseStatus { get; set; }
	}
	#endregion
	

	#region DriveUsers
    /// <summary>
    /// One request type serves both GET and POST. Each ApiMember lists both verbs, so the
    /// parameters are documented the same way for either.
    /// </summary>
    [Route("/DriveUsers", "GET,POST")]
    [Api(Description = "None")] 
 	public class DriveUsers : ISDKObjectRequest, IReturn<DriveUsersResponse>
    {
      	[ApiMember(Name="NextLink", Description = "", ParameterType = "query", DataType = "string", IsRequired = false, AllowMultiple = false, Verb="GET,POST")] 
		public string NextLink { get; set; }
      	[ApiMember(Name="Search", Description = "", ParameterType = "query", DataType = "string", IsRequired = false, AllowMultiple = false, Verb="GET,POST")] 
		public string Search { get; set; }
		/// <summary>
		/// The same parameter name appears on ChatMessages, so both requests take this value in the
		/// same form.
		/// </summary>
		[ApiMember(Name="ForChat", Description = "", ParameterType = "query", DataType = "string", IsRequired = false, AllowMultiple = false, Verb="GET,POST")] 
		public string ForChat { get; set; }
		[ApiMember(Name="Skip", Description = "", ParameterType = "query", DataType = "integer", IsRequired = false, AllowMultiple = false, Verb="GET,POST")] 
		public long Skip { get; set; }
    }

    public class DriveUsersResponse : IHasResponseStatus
    {
		public DriveUsersResponse()
		{
			// Its elements are DriveUser objects, which are also a routed request type at
			// /DriveUser. Here they serve only as data.
			this.Users = new DriveUser[] {};
 			this.ResponseStatus = new ResponseStatus {}; 
		}
		public DriveUser[] Users { get; set; }

		public string NextLink { get; set; }  

 		public ResponseStatus ResponseStatus { get; set; }
	}
	#endregion

	#region ChatMessages
    /// <summary>
    /// Answers GET and POST. The response can carry both Messages and Chats, and the constructor
    /// gives each an empty array.
    /// </summary>
    [Route("/ChatMessages", "GET,POST")]
    [Api(Description = "None")] 
 	public class ChatMessages : ISDKObjectRequest, IReturn<ChatMessagesResponse>
    {
      	[ApiMember(Name="ForChat", Description = "", ParameterType = "query", DataType = "string", IsRequired = false, AllowMultiple = false, Verb="GET,POST")] 
		public string ForChat { get; set; }
		/// <summary>
		/// A single string with AllowMultiple set to false, so several ids must be packed into one
		/// value. How they are separated is left to the handler.
		/// </summary>
		[ApiMember(Name="MessageIds", Description = "", ParameterType = "query", DataType = "string", IsRequired = false, AllowMultiple = false, Verb="GET,POST")] 
		public string MessageIds { get; set; }
		/// <summary>
		/// A bool, so leaving it out of the query gives false.
		/// </summary>
		[ApiMember(Name="IncludeAttachments", Description = "", ParameterType = "query", DataType = "boolean", IsRequired = false, AllowMultiple = false, Verb="GET,POST")] 
		public bool IncludeAttachments { get; set; }
		[ApiMember(Name="NextLink", Description = "", ParameterType = "query", DataType = "string", IsRequired = false, AllowMultiple = false, Verb="GET,POST")] 
		public string NextLink { get; set; } 
    }

    public class ChatMessagesResponse : IHasResponseStatus
    {
		public ChatMessagesResponse()
		{
			// Both arrays are created here, so neither is null on a new response. Topic and
			// NextLink start as null.
			this.Messages = new ChatMessage[] {};
			this.Chats = new Chat[] { };
 			this.ResponseStatus = new ResponseStatus {}; 
		}
		public ChatMessage[] Messages { get; set; }

		public Chat[] Chats { get; set; }

		public string NextLink { get; set; }

		public string Topic { get; set; }  

 		public ResponseStatus ResponseStatus { get; set; }
	}
	#endregion

	#region ChannelPosts
    /// <summary>
    /// Both verbs are accepted. ChannelId and TeamId are the only members in this file whose
    /// ApiMember marks them as required.
    /// </summary>
    [Route("/ChannelPosts", "GET,POST")]
    [Api(Description = "None")] 
 	public class ChannelPosts : ISDKObjectRequest, IReturn<ChannelPostsResponse>
    {
      	/// <summary>
      	/// IsRequired = true is documentation metadata on the parameter. The property is still a
      	/// plain string and is null when not supplied.
      	/// </summary>
      	[ApiMember(Name="ChannelId", Description = "", ParameterType = "query", DataType = "string", IsRequired = true, AllowMultiple = false, Verb="GET,POST")] 
		public string ChannelId { get; set; }
		[ApiMember(Name="TeamId", Description = "", ParameterType = "query", DataType = "string", IsRequired = true, AllowMultiple = false, Verb="GET,POST")] 
		public string TeamId { get; set; }
		[ApiMember(Name="MessageId", Description = "", ParameterType = "query", DataType = "string", IsRequired = false, AllowMultiple = false, Verb="GET,POST")] 
		public string MessageId { get; set; }
		[ApiMember(Name="IncludeAttachments", Description = "", ParameterType = "query", DataType = "boolean", IsRequired = false, AllowMultiple = false, Verb="GET,POST")] 
		public bool IncludeAttachments { get; set; }
		[ApiMember(Name="NextLink", Description = "", ParameterType = "query", DataType = "string", IsRequired = false, AllowMultiple = false, Verb="GET,POST")] 
		public string NextLink { get; set; } 
    }

    public class ChannelPostsResponse : IHasResponseStatus
    {
		public ChannelPostsResponse()
		{
			// Posts use the same ChatMessage shape that ChatMessagesResponse.Messages uses, so
			// both endpoints return messages in one structure.
			this.Posts = new ChatMessage[] {};
 			this.ResponseStatus = new ResponseStatus {}; 
		}
		public ChatMessage[] Posts { get; set; }

		public string NextLink { get; set; }

		public string ChannelName { get; set; }

		public CheckinPlace CheckinPlace { get; set; }  

 		public ResponseStatus ResponseStatus { get; set; }
	}

	#endregion

	#region ChatMessage
    /// <summary>
    /// Routed as a GET request, but it is mostly used as data: as elements of Messages and Posts,
    /// and recursively through its own Replies.
    /// </summary>
    [Route("/ChatMessage", "GET")]
    [Api(Description = "None")] 
 	public class ChatMessage : ISDKObjectRequest, IReturn<ChatMessageResponse>
    {
      	[ApiMember(Name="Id", Description = "", ParameterType = "query", DataType = "string", IsRequired = false, AllowMultiple = false, Verb="GET")] 
		public string Id { get; set; }
		[ApiMember(Name="Summary", Description = "", ParameterType = "query", DataType = "string", IsRequired = false, AllowMultiple = false, Verb="GET")] 
		public string Summary { get; set; }
		[ApiMember(Name="WebUrl", Description = "", ParameterType = "query", DataType = "string", IsRequired = false, AllowMultiple = false, Verb="GET")] 
		public string WebUrl { get; set; }
		[ApiMember(Name="Body", Description = "", ParameterType = "query", DataType = "string", IsRequired = false, AllowMultiple = false, Verb="GET")] 
		public ChatMessageBody Body { get; set; }
		/// <summary>
		/// Holds ChatMessage objects, so a reply can have replies of its own. The type sets no
		/// limit on how deep this nesting goes.
		/// </summary>
		[ApiMember(Name="Replies", Description = "", ParameterType = "query", DataType = "string", IsRequired = false, AllowMultiple = false, Verb="GET")] 
		public ChatMessage[] Replies { get; set; }
		[ApiMember(Name="Attachments", Description = "", ParameterType = "query", DataType = "string", IsRequired = false, AllowMultiple = false, Verb="GET")] 
		public ChatMessageAttachment[] Attachments { get; set; }
		[ApiMember(Name="From", Description = "", ParameterType = "query", DataType = "string", IsRequired = false, AllowMultiple = false, Verb="GET")] 
		public ConversationMember From { get; set; }
		/// <summary>
		/// These two dates are non-nullable DateTime values and default to DateTime.MinValue when
		/// unset. DeletedDateTime is nullable, so it can be absent.
		/// </summary>
		[ApiMember(Name="LastModifiedDateTime", Description = "", ParameterType = "query", DataType = "string", IsRequired = false, AllowMultiple = false, Verb="GET")] 
		public DateTime LastModifiedDateTime { get; set; }
		[ApiMember(Name="CreatedDateTime", Description = "", ParameterType = "query", DataType = "string", IsRequired = false, AllowMultiple = false, Verb="GET")] 
		public DateTime CreatedDateTime { get; set; }
		[ApiMember(Name="DeletedDateTime", Description = "", ParameterType = "query", DataType = "string", IsRequired = false, AllowMultiple = false, Verb="GET")] 
		public DateTime? DeletedDateTime { get; set; }
		/// <summary>
		/// Typed as the Record model class, so a message can carry a full Record object alongside
		/// its content.
		/// </summary>
		[ApiMember(Name="Record", Description = "", ParameterType = "query", DataType = "string", IsRequired = false, AllowMultiple = false, Verb="GET")] 
		public Record Record { get; set; }
    }

    /// <summary>
    /// Carries only ResponseStatus. Callers get message data through the collections of other
    /// responses, not through this reply type.
    /// </summary>
    public class ChatMessageResponse : IHasResponseStatus
    {
		public ChatMessageResponse()
		{
 			this.ResponseStatus = new ResponseStatus {}; 
		}

 		public ResponseStatus ResponseStatus { get; set; }
	}

	#endregion

	#region ChatMessageBody
    /// <summary>
    /// Nested as ChatMessage.Body. Both members are plain strings, so the content is passed through
    /// as text.
    /// </summary>
    [Route("/ChatMessageBody", "GET")]
    [Api(Description = "None")] 
 	public class ChatMessageBody : ISDKObjectRequest, IReturn<ChatMessageBodyResponse>
    {
      	[ApiMember(Name="ContentType", Description = "", ParameterType = "query", DataType = "string", IsRequired = false, AllowMultiple = false, Verb="GET")] 
		public string ContentType { get; set; }
		[ApiMember(Name="Content", Description = "", ParameterType = "query", DataType = "string", IsRequired = false, AllowMultiple = false, Verb="GET")] 
		public string Content { get; set; }
    }

    public class ChatMessageBodyResponse : IHasResponseStatus
    {
		public ChatMessageBodyResponse()
		{
 			this.ResponseStatus = new ResponseStatus {}; 
		}

 		public ResponseStatus ResponseStatus { get; set; }
	}

	#endregion

	#region ChatMessageAttachment
    /// <summary>
    /// Nested in ChatMessage.Attachments. Content and HtmlContent are separate strings, so one
    /// attachment can hold both forms.
    /// </summary>
    [Route("/ChatMessageAttachment", "GET")]
    [Api(Description = "None")] 
 	public class ChatMessageAttachment : ISDKObjectRequest, IReturn<ChatMessageAttachmentResponse>
    {
      	[ApiMember(Name="Id", Description = "", ParameterType = "query", DataType = "string", IsRequired = false, AllowMultiple = false, Verb="GET")] 
		public string Id { get; set; }
		[ApiMember(Name="ContentType", Description = "", ParameterType = "query", DataType = "string", IsRequired = false, AllowMultiple = false, Verb="GET")] 
		public string ContentType { get; set; }
		[ApiMember(Name="ContentUrl", Description = "", ParameterType = "query", DataType = "string", IsRequired = false, AllowMultiple = false, Verb="GET")] 
		public string ContentUrl { get; set; }
		[ApiMember(Name="Content", Description = "", ParameterType = "query", DataType = "string", IsRequired = false, AllowMultiple = false, Verb="GET")] 
		public string Content { get; set; }
		[ApiMember(Name="HtmlContent", Description = "", ParameterType = "query", DataType = "string", IsRequired = false, AllowMultiple = false, Verb="GET")] 
		public string HtmlContent { get; set; }
    }

    public class ChatMessageAttachmentResponse : IHasResponseStatus
    {
		public ChatMessageAttachmentResponse()
		{
 			this.ResponseStatus = new ResponseStatus {}; 
		}

 		public ResponseStatus ResponseStatus { get; set; }
	}

	#endregion

	#region Chat
    /// <summary>
    /// Nested in ChatMessagesResponse.Chats. Its dates are strings here, while ChatMessage uses
    /// DateTime, so they are passed through as text without parsing.
    /// </summary>
    [Route("/Chat", "GET")]
    [Api(Description = "None")] 
 	public class Chat : ISDKObjectRequest, IReturn<ChatResponse>
    {
      	[ApiMember(Name="Id", Description = "", ParameterType = "query", DataType = "string", IsRequired = false, AllowMultiple = false, Verb="GET")] 
		public string Id { get; set; }
		[ApiMember(Name="Topic", Description = "", ParameterType = "query", DataType = "string", IsRequired = false, AllowMultiple = false, Verb="GET")] 
		public string Topic { get; set; }
		[ApiMember(Name="CreatedDateTime", Description = "", ParameterType = "query", DataType = "string", IsRequired = false, AllowMultiple = false, Verb="GET")] 
		public string CreatedDateTime { get; set; }
		[ApiMember(Name="lastUpdatedDateTime", Description = "", ParameterType = "query", DataType = "string", IsRequired = false, AllowMultiple = false, Verb="GET")] 
		public string lastUpdatedDateTime { get; set; }
		[ApiMember(Name="Members", Description = "", ParameterType = "query", DataType = "string", IsRequired = false, AllowMultiple = false, Verb="GET")] 
		public ConversationMember[] Members { get; set; }
    }

    public class ChatResponse : IHasResponseStatus
    {
		public ChatResponse()
		{
 			this.ResponseStatus = new ResponseStatus {}; 
		}

 		public ResponseStatus ResponseStatus { get; set; }
	}

	#endregion

	#region ConversationMember
    /// <summary>
    /// Used as ChatMessage.From and as the elements of Chat.Members, so one member shape covers
    /// senders and chat participants.
    /// </summary>
    [Route("/ConversationMember", "GET")]
    [Api(Description = "None")] 
 	public class ConversationMember : ISDKObjectRequest, IReturn<ConversationMemberResponse>
    {
      	[ApiMember(Name="Id", Description = "", ParameterType = "query", DataType = "string", IsRequired = false, AllowMultiple = false, Verb="GET")] 
		public string Id { get; set; }
		[ApiMember(Name="UserId", Description = "", ParameterType = "query", DataType = "string", IsRequired = false, AllowMultiple = false, Verb="GET")] 
		public string UserId { get; set; }
		[ApiMember(Name="DisplayName", Description = "", ParameterType = "query", DataType = "string", IsRequired = false, AllowMultiple = false, Verb="GET")] 
		public string DisplayName { get; set; }
    }

    public class ConversationMemberResponse : IHasResponseStatus
    {
		public ConversationMemberResponse()
		{
 			this.ResponseStatus = new ResponseStatus {}; 
		}

 		public ResponseStatus ResponseStatus { get; set; }
	}

	#endregion

	#region OpenFile
    /// <summary>
    /// The {Uri} placeholder takes its value from the path segment into the long Uri property. A
    /// segment that is not a number cannot bind to it.
    /// </summary>
    [Route("/OpenFile/{Uri}", "GET")]
    [Api(Description = "None")] 
 	public class OpenFile : ISDKObjectRequest, IReturn<OpenFileResponse>
    {
      	[ApiMember(Name="Uri", Description = "", ParameterType = "query", DataType = "integer", IsRequired = false, AllowMultiple = false, Verb="GET")] 
		public long Uri { get; set; }
		[ApiMember(Name="DatabaseId", Description = "", ParameterType = "query", DataType = "string", IsRequired = false, AllowMultiple = false, Verb="GET")] 
		public string DatabaseId { get; set; }
		/// <summary>
		/// Both flags are bool, so each is false unless it is given in the query.
		/// </summary>
		[ApiMember(Name="Redirect", Description = "", ParameterType = "query", DataType = "boolean", IsRequired = false, AllowMultiple = false, Verb="GET")] 
		public bool Redirect { get; set; }
		[ApiMember(Name="Preview", Description = "", ParameterType = "query", DataType = "boolean", IsRequired = false, AllowMultiple = false, Verb="GET")] 
		public bool Preview { get; set; }    
    }

    public class OpenFileResponse : IHasResponseStatus
    {
		public OpenFileResponse()
		{
			this.OpenFiles = new DriveItem[] {};
 			this.ResponseStatus = new ResponseStatus {}; 
		}
		public DriveItem[] OpenFiles { get; set; } 

 		public ResponseStatus ResponseStatus { get; set; }
	}

	#endregion

	#region PreviewFileHandlers
    /// <summary>
    /// Has no members, so no parameters are bound for POST /PreviewFile. The reply is a list of
    /// DriveItem entries in PreviewFileHandlers.
    /// </summary>
    [Route("/PreviewFile", "POST")]
    [Api(Description = "None")] 
 	public class PreviewFileHandler : ISDKObjectRequest, IReturn<PreviewFileHandlerResponse>
    {
    }

    public class PreviewFileHandlerResponse : IHasResponseStatus
    {
		public PreviewFileHandlerResponse()
		{
			this.PreviewFileHandlers = new DriveItem[] {};
 			this.ResponseStatus = new ResponseStatus {}; 
		}
		public DriveItem[] PreviewFileHandlers { get; set; } 

 		public ResponseStatus ResponseStatus { get; set; }
	}
	#endregion

	#region OpenFileHandlers
    /// <summary>
    /// Shares the /OpenFile prefix with the OpenFile request. This one is POST with no segment and
    /// that one is GET with a Uri segment, so each request maps to only one of the two types.
    /// </summary>
    [Route("/OpenFile", "POST")]
    [Api(Description = "None")] 
 	public class OpenFileHandler : ISDKObjectRequest, IReturn<OpenFileHandlerResponse>
    {

    }

    /// <summary>
    /// Mirrors PreviewFileHandlerResponse: an empty DriveItem array plus a blank ResponseStatus
    /// until the handler fills them.
    /// </summary>
    public class OpenFileHandlerResponse : IHasResponseStatus
    {
		public OpenFileHandlerResponse()
		{
			this.OpenFileHandlers = new DriveItem[] {};
 			this.ResponseStatus = new ResponseStatus {}; 
		}
		public DriveItem[] OpenFileHandlers { get; set; } 

 		public ResponseStatus ResponseStatus { get; set; }
	}
	#endregion

	#region DriveUser
    /// <summary>
    /// Appears as the elements of DriveUsersResponse.Users. FilesPlace and PostsPlace use the same
    /// CheckinPlace type that ChannelResponse and ChannelPostsResponse return.
    /// </summary>
    [Route("/DriveUser", "GET")]
    [Api(Description = "None")] 
 	public class DriveUser : ISDKObjectRequest, IReturn<DriveUserResponse>
    {
      	[ApiMember(Name="Id", Description = "", ParameterType = "query", DataType = "string", IsRequired = false, AllowMultiple = false, Verb="GET")] 
		public string Id { get; set; }
		[ApiMember(Name="DisplayName", Description = "", ParameterType = "query", DataType = "string", IsRequired = false, AllowMultiple = false, Verb="GET")] 
		public string DisplayName { get; set; }
		[ApiMember(Name="UserPrincipalName", Description = "", ParameterType = "query", DataType = "string", IsRequired = false, AllowMultiple = false, Verb="GET")] 
		public string UserPrincipalName { get; set; }
		[ApiMember(Name="FilesPlace", Description = "", ParameterType = "query", DataType = "string", IsRequired = false, AllowMultiple = false, Verb="GET")] 
		public CheckinPlace FilesPlace { get; set; }
		[ApiMember(Name="PostsPlace", Description = "", ParameterType = "query", DataType = "string", IsRequired = false, AllowMultiple = false, Verb="GET")] 
		public CheckinPlace PostsPlace { get; set; }  
    }

    /// <summary>
    /// Carries only ResponseStatus. Data about users comes back through DriveUsersResponse.Users
    /// instead.
    /// </summary>
    public class DriveUserResponse : IHasResponseStatus
    {
		public DriveUserResponse()
		{
 			this.ResponseStatus = new ResponseStatus {}; 
		}

 		public ResponseStatus ResponseStatus { get; set; }
	}
	#endregion
	#endregion
}
