using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions.Import;

namespace PriraTor.Connectors.Microsoft.OneDrive.Library
{
    /// <summary>
    /// The outcome of a OneDrive client call: success, a cancel, else the error message.
    /// </summary>
    internal class ClientResult
    {
        public bool Success { get; set; }

        public bool Cancelled { get; set; }

        public string ErrorMessage { get; set; }

        /// <summary>
        /// The outcome as a client action's result: a cancel is the user's, any other failure a failure.
        /// </summary>
        public ActionResult ToActionResult()
        {
            return Success ? ActionResult.Success : Cancelled ? ActionResult.UserCancelled : ActionResult.Failed;
        }

        /// <summary>
        /// The outcome as an import's result, a failure with its message.
        /// </summary>
        public ImportedDocumentsResult ToImportedDocumentsResult()
        {
            return Success ? ImportedDocumentsResult.Accept() : Cancelled ? ImportedDocumentsResult.Cancel() : ImportedDocumentsResult.Error(ErrorMessage);
        }
    }
}
