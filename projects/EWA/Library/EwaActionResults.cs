using PriraTor.Connectors.Sdk.Client;

namespace PriraTor.Connectors.Ewa.Library
{
    /// <summary>
    /// The EWA actions' failures by cause, as the SDK's results of those names.
    /// </summary>
    internal static class EwaActionResults
    {
        /// <summary>No client: the connection settings are incomplete or the server did not accept them.</summary>
        public const ActionResult ConnectionFailure = ActionResult.Failed;

        /// <summary>The server refused the request.</summary>
        public const ActionResult ActionFailure = ActionResult.OperationFailed;

        /// <summary>The upload stopped with an exception.</summary>
        public const ActionResult UploadFailure = ActionResult.UploadFailed;

        /// <summary>Any other call stopped with an exception.</summary>
        public const ActionResult GeneralFailure = ActionResult.GeneralError;
    }
}
