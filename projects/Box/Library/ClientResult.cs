using PriraTor.Connectors.Sdk.Client;

namespace PriraTor.Connectors.Box.Library
{
    /// <summary>
    /// The outcome of a Box client call: success, a cancel, else the error message.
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
    }
}
