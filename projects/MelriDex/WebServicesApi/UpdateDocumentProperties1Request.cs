/*
 * Builds the UpdateDocumentProperties1 request: eight strings, the ticket first and the path last,
 * written as children of one wrapper element in their Order. Every property value travels as its
 * own string element, so one call sends all of them together.
 */
using System.ServiceModel;

namespace WebServicesApi {

    [MessageContract(WrapperName = "UpdateDocumentProperties1", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    internal class UpdateDocumentProperties1Request {

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public string AuthenticationTicket;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 1)]
        public string NewDescription;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 2)]
        public string NewDocumentAuthor;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 3)]
        public string NewDocumentLanguage;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 4)]
        public string NewDocumentName;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 5)]
        public string NewDocumentSource;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 6)]
        public string NewUpdateInstructions;

        /// <summary>
        /// Path sits at Order 7, after every new value; changing its Order moves its element within
        /// the body.
        /// </summary>
        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 7)]
        public string Path;
    }
}
