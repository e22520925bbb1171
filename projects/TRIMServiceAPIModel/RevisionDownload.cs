/*
 * Request DTO for GET /Revision/{Id}/File/{DownloadType}, which fetches a revision's file in the
 * chosen form or a resource within its HTML rendition. It has the same members as RecordDownload
 * except SuppressLastAction and HighlightText, and it returns no typed response.
 */
using System.Runtime.Serialization;
using ServiceStack;

namespace IXVEVO.GARROLOR.ServiceModel
{
    [Route("/Revision/{Id}/File/{DownloadType}", Verbs = "GET")]
    [DataContract]
    public class RevisionDownload : IServiceRequest, IReturnVoid
    {
        /// <summary>
        /// Sets Document as the starting value; the route's {DownloadType} segment then overwrites
        /// it.
        /// </summary>
        public RevisionDownload()
        {
            DownloadType = DownloadType.Document;
        }

        /// <summary>
        /// Has no DataMember, so it is excluded from the serialized contract.
        /// </summary>
        public BaseObjectTypes TrimType { get; set; }

        [DataMember]
        [ApiMember(Name = "Id", ParameterType = "path", DataType = "string", IsRequired = true, Verb = "GET", Description = "The Uri or Record Number of the Record.")]
        public string Id { get; set; }

        [DataMember]
        [ApiAllowableValues("DownloadType", typeof(DownloadType))]
        [ApiMember(Name = "DownloadType", ParameterType = "path", DataType = "string", IsRequired = true, Verb = "GET", Description = "Download as an Electronic Document, HTML page or Zip file containing HTML and images.")]
        public DownloadType DownloadType { get; set; }

        [DataMember]
        [ApiMember(Name = "ResourceId", ParameterType = "path", DataType = "string", IsRequired = false, Verb = "GET", Description = "Used to load an image within an HTML rendition of an Electronic Document.")]
        public string ResourceId { get; set; }

        [DataMember]
        [ApiMember(Name = "Path", ParameterType = "path", DataType = "string", IsRequired = false, Verb = "GET", Description = "Some Document HTML renditions require a path as well as a resource ID to find images.")]
        public string Path { get; set; }
    }
}
