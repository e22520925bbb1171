using System;
using System.Threading.Tasks;

namespace PriraTor.Connectors.ObjectiveWebTalk.WebTalk
{
    /// <summary>What the WebTalk SOAP proxies share: their XML namespace and the task form of a send.</summary>
    internal static class SoapProxy
    {
        public const string Ns = "urn:objective:webtalk";

        /// <summary>Sends at once, on the caller's thread (where the session header scope is), as a finished task.</summary>
        public static Task<T> Send<T>(Func<T> send)
        {
            try
            {
                return Task.FromResult(send());
            }
            catch (Exception ex)
            {
                return Task.FromException<T>(ex);
            }
        }
    }
}
