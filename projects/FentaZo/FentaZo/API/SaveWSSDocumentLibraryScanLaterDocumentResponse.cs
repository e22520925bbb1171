/*
 * An empty message contract: this response message has no header or body members.
 */
using System.ServiceModel;

namespace RenlaRen.FentaZo.API
{
    [MessageContract]
    public class SaveWSSDocumentLibraryScanLaterDocumentResponse
    {
    }
}
