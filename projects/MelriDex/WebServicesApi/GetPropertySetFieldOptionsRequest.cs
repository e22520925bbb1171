/*
 * Lays out the GetPropertySetFieldOptions request: four strings in Order, namely ticket,
 * OptionFilter, PropertyFieldName and then PropertySetName.
 */
using System.ServiceModel;

namespace WebServicesApi {

    [MessageContract(WrapperName = "GetPropertySetFieldOptions", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    internal class GetPropertySetFieldOptionsRequest {

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public string AuthenticationTicket;

        /// <summary>
        /// Order puts OptionFilter before the field and set names; swapping Order values changes
        /// the element sequence the service receives.
        /// </summary>
        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 1)]
        public string OptionFilter;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 2)]
        public string PropertyFieldName;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 3)]
        public string PropertySetName;
    }
}
