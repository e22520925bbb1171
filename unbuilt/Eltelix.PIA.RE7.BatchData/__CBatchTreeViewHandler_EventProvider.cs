/*
 * Bridges a COM connection point to the .NET TreeToUse event. Each subscriber is wrapped in its
 * own sink helper, advised on the connection point and kept in a list so it can later be
 * unadvised. The connection point is looked up lazily, from the container given to the
 * constructor, on the first subscription. It is released when the last subscriber is removed. Add
 * and remove both lock on the instance, so the connection point, the list and the cookies change
 * together.
 */
namespace Eltelix.PIA.RE7.BatchData
{
    using System;
    using System.Runtime.InteropServices;

    internal sealed class __CBatchTreeViewHandler_EventProvider : __CBatchTreeViewHandler_Event, System.IDisposable
    {
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds one sink helper per subscription, each with its cookie and delegate; it is null
        /// before the first add and after the last remove.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// A null value means not yet initialized or already released; add checks it to decide
        /// whether to call Init.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Finds the connection point for the interface given by the GUID below and starts an empty
        /// helper list; it is called only from add, while the lock is held.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pConnectionPoint;
            System.Guid tmp = new System.Guid(new byte[] {
                        66, 
                        134, 
                        237, 
                        28, 
                        20, 
                        77, 
                        212, 
                        17, 
                        128, 
                        181, 
                        0, 
                        176, 
                        208, 
                        17, 
                        155, 
                        28});
            this.m_ConnectionPointContainer.FindConnectionPoint(ref tmp, out pConnectionPoint);
            this.m_ConnectionPoint = ((System.Runtime.InteropServices.ComTypes.IConnectionPoint)(pConnectionPoint));
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        public event __CBatchTreeViewHandler_TreeToUseEventHandler TreeToUse
        {
            add
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if ((this.m_ConnectionPoint == null))
                    {
                        this.Init();
                    }
                    // Each add gets a new helper, so the same delegate added twice is advised
                    // twice and needs two removes.
                    __CBatchTreeViewHandler_SinkHelper tmp = new __CBatchTreeViewHandler_SinkHelper();
                    int cookie = 0;
                    this.m_ConnectionPoint.Advise(tmp, out cookie);
                    // The cookie returned by Advise is stored so remove can hand it back to
                    // Unadvise.
                    tmp.m_dwCookie = cookie;
                    tmp.m_TreeToUseDelegate = value;
                    this.m_aEventSinkHelpers.Add(tmp);
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if ((this.m_aEventSinkHelpers != null))
                    {
                        int n = this.m_aEventSinkHelpers.Count;
                        int index = 0;
                        if ((0 < n))
                        {
                            do
                            {
                                // Only the first helper whose delegate equals value is removed; a
                                // delegate that was never added leaves everything unchanged.
                                __CBatchTreeViewHandler_SinkHelper m_EventSinkHelper = ((__CBatchTreeViewHandler_SinkHelper)(this.m_aEventSinkHelpers[index]));
                                if (((m_EventSinkHelper.m_TreeToUseDelegate != null) 
                                            && m_EventSinkHelper.m_TreeToUseDelegate.Equals(value)))
                                {
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    this.m_ConnectionPoint.Unadvise(m_EventSinkHelper.m_dwCookie);
                                    // n is the count taken before RemoveAt, so 1 means the list is
                                    // now empty. With two subscribers, n is 2 and the connection
                                    // point is kept.
                                    if ((n == 1))
                                    {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                                index = (index + 1);
                            }
                            while ((index < n));
                        }
                    }
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        public __CBatchTreeViewHandler_EventProvider(object container)
        {
            // The cast throws InvalidCastException if the container does not implement
            // IConnectionPointContainer.
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }
        public void Dispose()
        {
            // Invokes Finalize on this instance through reflection, then suppresses the finalizer
            // so it does not run again.
            typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            System.GC.SuppressFinalize(this);
        }
    }
}
