/*
 * Bridges a COM object's outgoing progress notifications to .NET delegates through the standard
 * connection point protocol. The constructor stores the source object as a connection point
 * container. The first add_ call for any of the four events (Start, Progress, SetPageNumber, Stop)
 * looks up the connection point and starts a helper list. Each subscription advises a new sink
 * helper that holds one delegate and its cookie, and each removal unadvises the first helper whose
 * delegate of that kind is equal. Removing the final helper releases the connection point, so a
 * later add_ starts again from Init.
 */
namespace Omnipage16{using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    internal sealed partial class _DOPProgress_EventProvider 
    : Omnipage16._DOPProgress_Event,  IDisposable
    {
        /// <summary>
        /// Set once in the constructor; Init queries it again each time the connection point has
        /// been released.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// One entry per active subscription across all four events; null before the first add and
        /// again after the last removal.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null means there is no live connection point; every add_ method checks this to decide
        /// whether Init must run first.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;
    
        /// <summary>
        /// Callers hold the instance lock, since this replaces both the connection point and the
        /// helper list.
        /// </summary>
        private void Init()
        {
            IConnectionPoint tmpConnectionPoint = null;
            // Interface ID of the outgoing event interface whose connection point is requested.
            Guid tmpUUID = new Guid(new byte[] { 23, 219, 112, 20, 120, 165, 119, 75, 174, 96, 161, 210, 118, 174, 158, 156 });
    
            // If the container raises an error here, the exception leaves Init before the list is
            // created, and m_ConnectionPoint stays null.
            m_ConnectionPointContainer.FindConnectionPoint(ref tmpUUID, out tmpConnectionPoint);
            m_ConnectionPoint = (IConnectionPoint)tmpConnectionPoint;
            m_aEventSinkHelpers = new ArrayList();
        }
    
        // Event support
        public void add_Start(_DOPProgress_StartEventHandler  theHandler)
        {
            _DOPProgress_SinkHelper tmpSinkHelper;
            int tmpCookie;
    
            // Locking on the instance keeps lazy initialization and list edits from interleaving
            // with other add_ or remove_ calls on the same provider.
            lock (this)
            {
                if (m_ConnectionPoint == null)
                    Init();
    
                // A new helper per subscription, so adding the same handler twice yields two sinks
                // with separate cookies and two list entries.
                tmpSinkHelper = new _DOPProgress_SinkHelper();
                tmpCookie = 0;
                // The helper is passed as the sink object, and it is listed only after Advise
                // returns, so a failed Advise leaves no entry behind.
                m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                // The cookie is kept so the matching remove_ call can hand it back to Unadvise.
                tmpSinkHelper.m_dwCookie = tmpCookie;
                tmpSinkHelper.m_StartDelegate = theHandler;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }
    
        public void remove_Start(_DOPProgress_StartEventHandler  theHandler)
        {
            int cnt, index;
            _DOPProgress_SinkHelper tmpSinkHelper;
    
            lock (this)
            {
                // A null list means nothing is subscribed, either because no handler was ever
                // added or because the last removal already released everything, and the call then
                // does nothing.
                if (m_aEventSinkHelpers != null)
                {
                    // cnt is the count before removal; the loop leaves at the break right after
                    // RemoveAt, so the shrunken list is never indexed past its end.
                    cnt = m_aEventSinkHelpers.Count;
                    for (index = 0; index < cnt; index++)
                    {
                        tmpSinkHelper = (_DOPProgress_SinkHelper)m_aEventSinkHelpers[index];
                        // Only helpers carrying a Start delegate can match, because helpers made
                        // for the other three events leave this field null. Equality follows
                        // Delegate.Equals, meaning the same target and method.
                        if ((tmpSinkHelper.m_StartDelegate != null) && (tmpSinkHelper.m_StartDelegate.Equals(theHandler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // cnt == 1 means the removed helper was the only entry, for example
                            // one Start handler and no others. The list is then empty, so the
                            // connection point is released and both fields are cleared, and the
                            // next add_ call re-runs Init.
                            if (cnt == 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            // Only the first matching subscription is removed, so a handler added
                            // twice needs two remove calls.
                            break;
                        }
                    }
                }   // if (m_aEventSinkHelpers != null)
            } // lock
        }
    
        // Event support
        public void add_Progress(_DOPProgress_ProgressEventHandler  theHandler)
        {
            _DOPProgress_SinkHelper tmpSinkHelper;
            int tmpCookie;
    
            lock (this)
            {
                if (m_ConnectionPoint == null)
                    Init();
    
                tmpSinkHelper = new _DOPProgress_SinkHelper();
                tmpCookie = 0;
                // Same flow as add_Start, with the delegate stored in the Progress slot of the
                // helper.
                m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                tmpSinkHelper.m_dwCookie = tmpCookie;
                tmpSinkHelper.m_ProgressDelegate = theHandler;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }
    
        public void remove_Progress(_DOPProgress_ProgressEventHandler  theHandler)
        {
            int cnt, index;
            _DOPProgress_SinkHelper tmpSinkHelper;
    
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    cnt = m_aEventSinkHelpers.Count;
                    for (index = 0; index < cnt; index++)
                    {
                        tmpSinkHelper = (_DOPProgress_SinkHelper)m_aEventSinkHelpers[index];
                        // Matches only Progress helpers; a handler that is not found leaves the
                        // list and the connection untouched.
                        if ((tmpSinkHelper.m_ProgressDelegate != null) && (tmpSinkHelper.m_ProgressDelegate.Equals(theHandler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // The release happens only when the whole list, across all four
                            // events, held this single helper.
                            if (cnt == 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }   // if (m_aEventSinkHelpers != null)
            } // lock
        }
    
        // Event support
        public void add_SetPageNumber(_DOPProgress_SetPageNumberEventHandler  theHandler)
        {
            _DOPProgress_SinkHelper tmpSinkHelper;
            int tmpCookie;
    
            lock (this)
            {
                if (m_ConnectionPoint == null)
                    Init();
    
                tmpSinkHelper = new _DOPProgress_SinkHelper();
                tmpCookie = 0;
                m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                tmpSinkHelper.m_dwCookie = tmpCookie;
                // Only the SetPageNumber slot is filled; the other three delegate fields of this
                // helper stay null.
                tmpSinkHelper.m_SetPageNumberDelegate = theHandler;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }
    
        public void remove_SetPageNumber(_DOPProgress_SetPageNumberEventHandler  theHandler)
        {
            int cnt, index;
            _DOPProgress_SinkHelper tmpSinkHelper;
    
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    cnt = m_aEventSinkHelpers.Count;
                    for (index = 0; index < cnt; index++)
                    {
                        tmpSinkHelper = (_DOPProgress_SinkHelper)m_aEventSinkHelpers[index];
                        // Matches only SetPageNumber helpers, in list order.
                        if ((tmpSinkHelper.m_SetPageNumberDelegate != null) && (tmpSinkHelper.m_SetPageNumberDelegate.Equals(theHandler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            if (cnt == 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }   // if (m_aEventSinkHelpers != null)
            } // lock
        }
    
        // Event support
        public void add_Stop(_DOPProgress_StopEventHandler  theHandler)
        {
            _DOPProgress_SinkHelper tmpSinkHelper;
            int tmpCookie;
    
            lock (this)
            {
                if (m_ConnectionPoint == null)
                    Init();
    
                tmpSinkHelper = new _DOPProgress_SinkHelper();
                tmpCookie = 0;
                m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                tmpSinkHelper.m_dwCookie = tmpCookie;
                // Stop subscriptions share the same connection point and list as the other three
                // events.
                tmpSinkHelper.m_StopDelegate = theHandler;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }
    
        public void remove_Stop(_DOPProgress_StopEventHandler  theHandler)
        {
            int cnt, index;
            _DOPProgress_SinkHelper tmpSinkHelper;
    
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    cnt = m_aEventSinkHelpers.Count;
                    for (index = 0; index < cnt; index++)
                    {
                        tmpSinkHelper = (_DOPProgress_SinkHelper)m_aEventSinkHelpers[index];
                        if ((tmpSinkHelper.m_StopDelegate != null) && (tmpSinkHelper.m_StopDelegate.Equals(theHandler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            // The stored cookie identifies to the connection point which sink to
                            // detach.
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            if (cnt == 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }   // if (m_aEventSinkHelpers != null)
            } // lock
        }
    
        // Constructor
        public _DOPProgress_EventProvider(object connectionPointContainer)
        {
            // The cast requires the argument to implement IConnectionPointContainer, otherwise it
            // throws InvalidCastException. No connection point is looked up until the first
            // subscription.
            m_ConnectionPointContainer = (IConnectionPointContainer)connectionPointContainer;
        }

        public void Dispose()
        {
            // Finds a non-public instance method named Finalize by reflection and invokes it
            // directly on this object.
            GetType().GetMethod("Finalize", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(this, null);
            // Keeps the runtime from running the finalizer again after Dispose has already invoked
            // it.
            GC.SuppressFinalize(this);
        }
    } // _DOPProgress_EventProvider class
}
