/*
 * Request DTO for fetching a record's file over GET. A request asks either for the whole file in a
 * chosen DownloadType, or for one resource, such as an image inside an HTML rendition, with or
 * without a Path segment. It implements IReturnVoid, so clients get no typed response DTO.
 */
using System.Runtime.Serialization;
using ServiceStack;

namespace IXVEVO.GARROLOR.ServiceModel
{
    [Route("/Record/{Id}/File/Resource/{Path}/{ResourceId}", Verbs = "GET")]
    [Route("/Record/{Id}/File/{DownloadType}", Verbs = "GET")]
    [Route("/Record/{Id}/File/Resource/{ResourceId}", Verbs = "GET")]
    [DataContract]
    public class RecordDownload : IServiceRequest, IReturnVoid
    {
        /// <summary>
        /// The two Resource routes have no {DownloadType} segment. Requests on those routes
        /// therefore carry this Document default unless a query value overrides it.
        /// </summary>
        public RecordDownload()
        {
            DownloadType = DownloadType.Document;
        }

        /// <summary>
        /// Has no DataMember, so it stays outside the serialized contract.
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

        /// <summary>
        /// False when unset, so by default the extract updates the record's LastActionDate.
        /// </summary>
        [DataMember]
        [ApiMember(Name = "SuppressLastAction", ParameterType = "path", DataType = "boolean", IsRequired = false, Verb = "GET", Description = "Indicates that the extract operation should not update the LastActionDate of a record.")]
        public bool SuppressLastAction { get; set; }

        [DataMember]
        [ApiMember(Name = "HighlightText", ParameterType = "path", DataType = "string", IsRequired = false, Verb = "GET", Description = "Highlights the text which has been provided in the response")]
        public string HighlightText { get; set; }
    }
}
