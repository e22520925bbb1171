using System.ServiceModel;
using System.Xml.Serialization;

namespace AlfrescoPlugin.CMISWebServices10
{
    /// <summary>
    /// CMIS 1.0 versioning service: checkOut answers the working copy id and whether the content was copied,
    /// checkIn the id of the new version.
    /// </summary>
    [ServiceContract(Namespace = "http://docs.oasis-open.org/ns/cmis/messaging/200908/")]
    public interface VersioningServicePort
    {
        [OperationContract(Action = "", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "contentCopied")]
        bool checkOut(string repositoryId, ref string objectId, ref cmisExtensionType extension);

        [OperationContract(Action = "", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        void checkIn(string repositoryId, ref string objectId, bool? major, cmisPropertiesType properties, cmisContentStreamType contentStream, string checkinComment,
            [XmlElement("policies")] string[] policies, cmisAccessControlListType addACEs, cmisAccessControlListType removeACEs, ref cmisExtensionType extension);
    }
}
