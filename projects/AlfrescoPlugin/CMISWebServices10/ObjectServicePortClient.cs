/*
 * Client for the object contract; each of its three methods forwards its arguments unchanged to
 * the channel, one call per method, with the synchronization context cleared for the call and
 * restored afterwards, even when the call fails.
 */
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace AlfrescoPlugin.CMISWebServices10
{
    public class ObjectServicePortClient : ClientBase<ObjectServicePort>
    {
        public ObjectServicePortClient(Binding binding, EndpointAddress remoteAddress) : base(binding, remoteAddress) { }

        /// <summary>
        /// extension is passed on by reference, so whatever the reply's extension holds reaches the
        /// caller's variable.
        /// </summary>
        public string createDocument(string repositoryId, cmisPropertiesType properties, string folderId, cmisContentStreamType contentStream, enumVersioningState? versioningState,
            string[] policies, cmisAccessControlListType addACEs, cmisAccessControlListType removeACEs, ref cmisExtensionType extension)
        {
            using (new WithoutSynchronizationContext())
            {
                // Channel is the typed proxy that ClientBase creates from the binding and address
                // given to the constructor.
                return Channel.createDocument(repositoryId, properties, folderId, contentStream, versioningState, policies, addACEs, removeACEs, ref extension);
            }
        }

        public cmisObjectType getObject(string repositoryId, string objectId, string filter, bool? includeAllowableActions, enumIncludeRelationships? includeRelationships,
            string renditionFilter, bool? includePolicyIds, bool? includeACL, cmisExtensionType extension)
        {
            using (new WithoutSynchronizationContext())
            {
                return Channel.getObject(repositoryId, objectId, filter, includeAllowableActions, includeRelationships, renditionFilter, includePolicyIds, includeACL, extension);
            }
        }

        /// <summary>
        /// The content comes back as a cmisContentStreamType whose stream field holds the received
        /// bytes.
        /// </summary>
        public cmisContentStreamType getContentStream(string repositoryId, string objectId, string streamId, string offset, string length, cmisExtensionType extension)
        {
            using (new WithoutSynchronizationContext())
            {
                return Channel.getContentStream(repositoryId, objectId, streamId, offset, length, extension);
            }
        }
    }
}
