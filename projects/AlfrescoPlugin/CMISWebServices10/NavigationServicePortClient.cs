/*
 * Client for the navigation contract; its getChildren forwards every argument unchanged to the
 * channel while the thread's synchronization context is cleared.
 */
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace AlfrescoPlugin.CMISWebServices10
{
    public class NavigationServicePortClient : ClientBase<NavigationServicePort>
    {
        public NavigationServicePortClient(Binding binding, EndpointAddress remoteAddress) : base(binding, remoteAddress) { }

        public cmisObjectInFolderListType getChildren(string repositoryId, string folderId, string filter, string orderBy, bool? includeAllowableActions, enumIncludeRelationships? includeRelationships,
            string renditionFilter, bool? includePathSegment, string maxItems, string skipCount, cmisExtensionType extension)
        {
            // The using block puts the context back even when the call throws, because Dispose
            // runs on every exit from the block.
            using (new WithoutSynchronizationContext())
            {
                return Channel.getChildren(repositoryId, folderId, filter, orderBy, includeAllowableActions, includeRelationships, renditionFilter, includePathSegment, maxItems, skipCount, extension);
            }
        }
    }
}
