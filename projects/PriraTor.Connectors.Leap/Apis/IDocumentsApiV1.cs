using System.Threading.Tasks;

using PriraTor.Connectors.Leap.Models;

namespace PriraTor.Connectors.Leap.Apis
{
    /// <summary>
    /// Document ids are guids passed as strings; the file content travels base64 encoded.
    /// </summary>
    public interface IDocumentsApiV1
    {
        /// <param name="document_id">guid</param>
        /// <returns>(Success, object(Updated document id), ErrorMessage)</returns>
        Task<ClientResult<object>> DocumentsPutAsync(string document_id, DocumentUpdate document_update);

        /// <param name="document_id">guid</param>
        /// <returns>(Success, object(base64 encoded), ErrorMessage)</returns>
        Task<ClientResult<object>> DocumentsFilesGetAsync(string document_id);

        /// <param name="document_create">metadata and (optional) base64 encoded content. To provide content in document_create, content_included parameter in document_create.data_information should be true.</param>
        /// <returns>(Success, created document's response, ErrorMessage)</returns>
        Task<ClientResult<DocumentCreateResponse>> DocumentsPostAsync(DocumentCreate document_create);

        /// <param name="document_create">metadata</param>
        /// <param name="document_path">(optional) document to upload.</param>
        /// <returns>(Success, created document's response, ErrorMessage)</returns>
        Task<ClientResult<DocumentCreateResponse>> DocumentsPostAsync(DocumentCreate document_create, string document_path);

        /// <param name="document_id">guid</param>
        /// <returns>(Success, DocumentRecordJson, ErrorMessage)</returns>
        Task<ClientResult<DocumentRecordJson>> DocumentsRecordsGetAsync(string document_id);
    }
}
