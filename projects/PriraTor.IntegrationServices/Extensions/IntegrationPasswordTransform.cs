/*
 * How an integration password is transformed: left alone, Base64-decoded or Base64-encoded.
 */
namespace PriraTor.IntegrationServices.Extensions
{
    internal enum IntegrationPasswordTransform
    {
        None,
        Base64Decode,
        Base64Encode
    }
}
