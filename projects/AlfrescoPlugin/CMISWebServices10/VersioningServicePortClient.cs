/*
 * Client for the versioning contract; checkOut and checkIn forward to the channel with the
 * synchronization context cleared and hand objectId and extension back through their ref
 * parameters.
 */
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace AlfrescoPlugin.CMISWebServices10
{
    public class VersioningServicePortClient : ClientBase<VersioningServicePort>
    {
        public VersioningServicePortClient(Binding binding, EndpointAddress remoteAddress) : base(binding, remoteAddress) { }

        /// <summary>
        /// objectId goes in as the document id and is overwritten in place with the id the reply
        /// gives, so keep the original if still needed.
        /// </summary>
        public bool checkOut(string repositoryId, ref string objectId, ref cmisExtensionType extension)
        {
            using (new WithoutSynchronizationContext())
            {
                return Channel.checkOut(repositoryId, ref objectId, ref extension);
            }
        }

        public void checkIn(string repositoryId, ref string objectId, bool? major, cmisPropertiesType properties, cmisContentStreamType contentStream, string checkinComment,
            string[] policies, cmisAccessControlListType addACEs, cmisAccessControlListType removeACEs, ref cmisExtensionType extension)
        {
            using (new WithoutSynchronizationContext())
            {
                Channel.checkIn(repositoryId, ref objectId, major, properties, contentStream, checkinComment, policies, addACEs, removeACEs, ref extension);
            }
        }
    }
}
