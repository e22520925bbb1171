using System;
using System.Threading;

namespace AlfrescoPlugin.CMISWebServices10
{
    /// <summary>
    /// Runs a service call without the thread's synchronization context, put back when disposed. Mono's HTTP
    /// stack posts its completions to that context, so a Windows Forms thread (the plugin calls from its dialogs'
    /// thread) waiting on the call would never see them and time out.
    /// </summary>
    sealed class WithoutSynchronizationContext : IDisposable
    {
        private readonly SynchronizationContext _context = SynchronizationContext.Current;

        public WithoutSynchronizationContext()
        {
            SynchronizationContext.SetSynchronizationContext(null);
        }

        public void Dispose()
        {
            SynchronizationContext.SetSynchronizationContext(_context);
        }
    }
}
