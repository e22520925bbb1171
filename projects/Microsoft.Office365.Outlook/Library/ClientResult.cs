using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions.Import;

namespace PriraTor.Connectors.Microsoft.Office365.Outlook.Library
{
    /// <summary>
    /// The outcome of a mailbox call: success, a cancel, a refused sign-in, else the error message.
    /// </summary>
    public class ClientResult
    {
        public bool Success { get; set; }

        public bool Cancelled { get; set; }

        /// <summary>
        /// Graph refused the access token (401).
        /// </summary>
        public bool Unauthorised { get; set; }

        public string ErrorMessage { get; set; }

        public ActionResult ToActionResult()
        {
            return Success ? ActionResult.Ok : Cancelled ? ActionResult.Cancel : Unauthorised ? ActionResult.Unauthorised : ActionResult.Error;
        }

        public ImportedDocumentsResult ToImportedDocumentsResult()
        {
            return Success ? ImportedDocumentsResult.Accept()
                : Cancelled ? ImportedDocumentsResult.Cancel()
                : Unauthorised ? ImportedDocumentsResult.Unauthorised(ErrorMessage)
                : ImportedDocumentsResult.Error(ErrorMessage);
        }
    }
}
