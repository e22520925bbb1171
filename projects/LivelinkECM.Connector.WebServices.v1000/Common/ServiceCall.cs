using System;
using System.Threading;

namespace PriraTor.Plugins.LivelinkECM.Connectors.WebServices.Common
{
    /// <summary>
    /// Runs a service call without the caller's synchronization context: Mono's web client resumes on that context,
    /// which a Windows Forms thread waiting in the call never runs, so a call made from a dialog never returned.
    /// </summary>
    internal static class ServiceCall
    {
        public static T Run<T>(Func<T> call)
        {
            var context = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(null);
            try
            {
                return call();
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(context);
            }
        }
    }
}
