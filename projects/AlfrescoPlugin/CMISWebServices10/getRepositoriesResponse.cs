/*
 * Reply wrapper of getRepositories, read as a message contract.
 */
using System.ServiceModel;
using System.Xml.Serialization;

namespace AlfrescoPlugin.CMISWebServices10
{
    /// <summary>
    /// The getRepositories answer: one repositories element a repository.
    /// </summary>
    [MessageContract(WrapperName = "getRepositoriesResponse", WrapperNamespace = "http://docs.oasis-open.org/ns/cmis/messaging/200908/", IsWrapped = true)]
    public class getRepositoriesResponse
    {
        /// <summary>
        /// XmlElement leaves the array unwrapped, so each entry is a sibling element directly
        /// inside the reply wrapper.
        /// </summary>
        [MessageBodyMember(Namespace = "http://docs.oasis-open.org/ns/cmis/messaging/200908/", Order = 0)]
        [XmlElement("repositories")]
        public cmisRepositoryEntryType[] repositories;
    }
}
