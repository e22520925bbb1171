/*
 * Client for the repository contract that hides the message contracts: its methods take plain
 * arguments, pack them into request objects and unwrap the reply's array, each call made with the
 * synchronization context cleared.
 */
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace AlfrescoPlugin.CMISWebServices10
{
    public class RepositoryServicePortClient : ClientBase<RepositoryServicePort>
    {
        public RepositoryServicePortClient(Binding binding, EndpointAddress remoteAddress) : base(binding, remoteAddress) { }

        public cmisRepositoryEntryType[] getRepositories(cmisExtensionType extension)
        {
            using (new WithoutSynchronizationContext())
            {
                // Only the repositories array of the reply is returned; the wrapper object is
                // dropped.
                return Channel.getRepositories(new getRepositoriesRequest { extension = extension }).repositories;
            }
        }

        public cmisRepositoryInfoType getRepositoryInfo(string repositoryId, cmisExtensionType extension)
        {
            using (new WithoutSynchronizationContext())
            {
                return Channel.getRepositoryInfo(repositoryId, extension);
            }
        }

        public cmisTypeContainer[] getTypeDescendants(string repositoryId, string typeId, string depth, bool? includePropertyDefinitions, cmisExtensionType extension)
        {
            using (new WithoutSynchronizationContext())
            {
                // Fields are copied one to one into the request; depth is integer text, and typeId
                // names the type whose descendants come back.
                var request = new getTypeDescendantsRequest { repositoryId = repositoryId, typeId = typeId, depth = depth, includePropertyDefinitions = includePropertyDefinitions, extension = extension };
                return Channel.getTypeDescendants(request).types;
            }
        }
    }
}
