using System.Runtime.Serialization;
using ServiceStack;

namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// Send the Conversation Id in MessageId and start and end message ids in ConversationId to archive a Teams one on one or group chat
    /// </summary>
    [MainActionRoute]
    [Api(Description = "Send the Conversation Id in MessageId and start and end message ids in ConversationId to archive a Teams one on one or group chat")]
    [DataContract]
    public class ArchiveTeamsConversation : BaseMainObjectMethod
    {
        /// <summary>
        /// Message Id for which we want to archive the Conversation
        /// </summary>
        [ApiMember(Name = "ArchiveTeamsConversationMessageId", DataType = "string", IsRequired = true, Verb = "POST", Description = "")]
        [DataMember(Name = "ArchiveTeamsConversationMessageId")]
        public string MessageId { get; set; }
        /// <summary>
        /// Conversation Id containing start and end message ids
        /// </summary>
        [ApiMember(Name = "ArchiveTeamsConversationConversationId", DataType = "string", IsRequired = true, Verb = "POST", Description = "")]
        [DataMember(Name = "ArchiveTeamsConversationConversationId")]
        public string ConversationId { get; set; }
        /// <summary>
        /// Title
        /// </summary>
        [ApiMember(Name = "ArchiveTeamsConversationTitle", DataType = "string", IsRequired = false, Verb = "POST", Description = "")]
        [DataMember(Name = "ArchiveTeamsConversationTitle")]
        public string Title { get; set; }
        /// <summary>
        /// User Id of the user who is archiving the conversation
        /// </summary>
        [ApiMember(Name = "ArchiveTeamsConversationUserId", DataType = "string", IsRequired = true, Verb = "POST", Description = "")]
        [DataMember(Name = "ArchiveTeamsConversationUserId")]
        public string UserId { get; set; }
  }

}
