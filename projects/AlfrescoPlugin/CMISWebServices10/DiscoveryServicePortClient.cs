/*
 * Client for the discovery contract; it adds only a constructor taking the binding and endpoint
 * address.
 */
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace AlfrescoPlugin.CMISWebServices10
{
    public class DiscoveryServicePortClient : ClientBase<DiscoveryServicePort>
    {
        public DiscoveryServicePortClient(Binding binding, EndpointAddress remoteAddress) : base(binding, remoteAddress) { }
    }
}
