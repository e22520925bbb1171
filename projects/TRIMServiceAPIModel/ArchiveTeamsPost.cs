using System.Runtime.Serialization;
using ServiceStack;

namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// Send the Team, channel and post Id to archive a Post and its replies.
    /// </summary>
    [MainActionRoute]
    [Api(Description = "Send the Team, channel and post Id to archive a Post and its replies.")]
    [DataContract]
    public class ArchiveTeamsPost : BaseMainObjectMethod
    {
        /// <summary>
        /// Team Id to find the Team in which this post is available
        /// </summary>
        [ApiMember(Name = "ArchiveTeamsPostTeamId", DataType = "string", IsRequired = true, Verb = "POST", Description = "")]
        [DataMember(Name = "ArchiveTeamsPostTeamId")]
        public string TeamId { get; set; }
        /// <summary>
        /// Channel Id to find the Channel in which this post is available
        /// </summary>
        [ApiMember(Name = "ArchiveTeamsPostChannelId", DataType = "string", IsRequired = true, Verb = "POST", Description = "")]
        [DataMember(Name = "ArchiveTeamsPostChannelId")]
        public string ChannelId { get; set; }
        /// <summary>
        /// Post Id to get to this Post
        /// </summary>
        [ApiMember(Name = "ArchiveTeamsPostPostId", DataType = "string", IsRequired = true, Verb = "POST", Description = "")]
        [DataMember(Name = "ArchiveTeamsPostPostId")]
        public string PostId { get; set; }
        /// <summary>
        /// User Id of the user who is archiving this post
        /// </summary>
        [ApiMember(Name = "ArchiveTeamsPostUserId", DataType = "string", IsRequired = true, Verb = "POST", Description = "")]
        [DataMember(Name = "ArchiveTeamsPostUserId")]
        public string UserId { get; set; }
        /// <summary>
        /// Title
        /// </summary>
        [ApiMember(Name = "ArchiveTeamsPostTitle", DataType = "string", IsRequired = false, Verb = "POST", Description = "")]
        [DataMember(Name = "ArchiveTeamsPostTitle")]
        public string Title { get; set; }
    }

}
