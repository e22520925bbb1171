/*
 * Client for the policy contract, with only a constructor taking the binding and endpoint address.
 */
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace AlfrescoPlugin.CMISWebServices10
{
    public class PolicyServicePortClient : ClientBase<PolicyServicePort>
    {
        public PolicyServicePortClient(Binding binding, EndpointAddress remoteAddress) : base(binding, remoteAddress) { }
    }
}
