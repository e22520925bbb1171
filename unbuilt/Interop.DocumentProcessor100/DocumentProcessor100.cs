/*
 * Connects the COM events of five document-processing components to .NET delegates, and declares
 * one COM-imported class whose methods are forwarded to a native object. Each event type uses a
 * pair of classes. The event provider finds one connection point on the source object the first
 * time a handler is added. Each handler added after that gets its own sink helper, which is
 * registered with Advise and kept in a shared list together with its cookie. When the COM object
 * raises an event on a sink, the sink calls its stored delegate. Removing a handler unadvises the
 * first sink that holds an equal delegate, and removing the last sink releases the connection
 * point.
 */
using System;
using System.Runtime.InteropServices;

namespace Interop.DocumentProcessor100
{
    /// <summary>
    /// COM calls this object as the event sink. ClassInterfaceType.None means COM sees only the
    /// event interface the class implements, not a generated class interface. FHidden keeps the
    /// type out of normal type library browsing.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class _IDocumentExporterEvents_SinkHelper : _IDocumentExporterEvents
    {
        /// <summary>
        /// Each helper is created for one subscription, so only one of these two delegates is set.
        /// The unset one stays null, and its callback returns without doing anything.
        /// </summary>
        public _IDocumentExporterEvents_PageExportedEventHandler m_PageExportedDelegate;
        public _IDocumentExporterEvents_InvalidChecksumEventHandler m_InvalidChecksumDelegate;
        /// <summary>
        /// Holds the cookie that Advise returned. Unadvise needs it later to detach this exact sink
        /// from the connection point.
        /// </summary>
        public int m_dwCookie;
        /// <summary>
        /// The COM source calls this when it raises the event. A_3 is passed by ref, so a value the
        /// handler assigns goes back to the COM caller.
        /// </summary>
        public void PageExported(
          int A_1,
          int A_2,
          ref bool A_3)
        {
            // A sink registered only for InvalidChecksum also receives PageExported calls, because
            // every advised sink gets every event on the interface. This check makes such calls do
            // nothing.
            if (this.m_PageExportedDelegate == null)
                return;
            this.m_PageExportedDelegate(A_1, A_2, ref A_3);
        }

        /// <summary>
        /// Has the same pass-through shape as PageExported. It does nothing on a helper that was
        /// advised for PageExported, because that helper's InvalidChecksum delegate is null.
        /// </summary>
        public void InvalidChecksum(ref bool A_1)
        {
            if (this.m_InvalidChecksumDelegate == null)
                return;
            this.m_InvalidChecksumDelegate(ref A_1);
        }

        /// <summary>
        /// Internal, so only the event provider in this assembly creates helpers. The provider sets
        /// the cookie and one delegate after Advise succeeds.
        /// </summary>
        internal _IDocumentExporterEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_PageExportedDelegate = (_IDocumentExporterEvents_PageExportedEventHandler)null;
            this.m_InvalidChecksumDelegate = (_IDocumentExporterEvents_InvalidChecksumEventHandler)null;
        }
    }

    internal sealed partial class _IDocumentExporterEvents_EventProvider :
      _IDocumentExporterEvents_Event,
      IDisposable
    {
        /// <summary>
        /// A weak reference lets the provider avoid keeping the COM source object alive. Init reads
        /// Target, so the source must still be reachable when the first handler is added.
        /// </summary>
        private WeakReference m_wkConnectionPointContainer;
        /// <summary>
        /// Holds every sink helper for both events of this interface. The list is null before the
        /// first add and again after the last remove.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null means no connection point is held yet. The add methods test this field to decide
        /// whether to call Init.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Looks up the connection point for the outgoing interface identified by the GUID below,
        /// then starts an empty sink list. Both add methods call it lazily, inside the lock.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint ppCP = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)null;
            // This GUID identifies the outgoing event interface. FindConnectionPoint must find a
            // connection point for it on the container.
            Guid guid = new Guid(new byte[16]
            {
        177,
        10,
        58,
        131,
        245,
        147,
        3,
        76,
        164,
        209,
        73,
        75,
        24,
        220,
        27,
        210
            });
            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)this.m_wkConnectionPointContainer.Target).FindConnectionPoint(ref guid, out ppCP);
            // Stores the connection point and replaces any old sink list with a new, empty one.
            // Init is only reached when m_ConnectionPoint is null, so this does not drop live
            // sinks.
            this.m_ConnectionPoint = ppCP;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Each call advises a new sink, even when the delegate is one already added. Adding the
        /// same handler twice gives two sinks, two cookies and two calls per event.
        /// </summary>
        public void add_PageExported(_IDocumentExporterEvents_PageExportedEventHandler A_1)
        {
            // Locks the provider instance. Adds and removes from different threads then cannot
            // interleave between the null check, Advise and the list update.
            lock (this)
            {
                if (this.m_ConnectionPoint == null)
                    this.Init();
                _IDocumentExporterEvents_SinkHelper exporterEventsSinkHelper = new _IDocumentExporterEvents_SinkHelper();
                int pdwCookie = 0;
                // Registers the sink with the COM source, which returns a cookie that identifies
                // this registration.
                this.m_ConnectionPoint.Advise((object)exporterEventsSinkHelper, out pdwCookie);
                exporterEventsSinkHelper.m_dwCookie = pdwCookie;
                exporterEventsSinkHelper.m_PageExportedDelegate = A_1;
                // The helper is added to the list only after Advise succeeds, so every listed
                // helper has a valid cookie to unadvise.
                this.m_aEventSinkHelpers.Add((object)exporterEventsSinkHelper);
            }
        }

        /// <summary>
        /// Removes one subscription. It scans the shared list for the first helper whose
        /// PageExported delegate equals A_1. Delegates are equal when they have the same target and
        /// method.
        /// </summary>
        public void remove_PageExported(_IDocumentExporterEvents_PageExportedEventHandler A_1)
        {
            lock (this)
            {
                // The list is null when nothing is subscribed, so removing then does nothing.
                if (this.m_aEventSinkHelpers == null)
                    return;
                // The count is captured once. That is enough here, because the loop breaks right
                // after the single RemoveAt, before any shifted index is read.
                int count = this.m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; ++index)
                {
                    _IDocumentExporterEvents_SinkHelper eventSinkHelper = (_IDocumentExporterEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                    // Checking for null first skips helpers that belong to InvalidChecksum, since
                    // their PageExported delegate is null.
                    if (eventSinkHelper.m_PageExportedDelegate != null && eventSinkHelper.m_PageExportedDelegate.Equals((object)A_1))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        // Detaches the sink from the COM source, using the cookie saved by the add
                        // method.
                        this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                        // Count is the size before RemoveAt, so count <= 1 means the list is now
                        // empty. For example, with one sink, count is 1: the sink is removed, the
                        // connection point is released and both fields are reset to null.
                        if (count <= 1)
                        {
                            // Releasing the connection point lets the next add call Init again,
                            // which looks up a fresh connection point and starts a new list.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject((object)this.m_ConnectionPoint);
                            this.m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)null;
                            this.m_aEventSinkHelpers = (System.Collections.ArrayList)null;
                            break;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Shares the connection point and list with PageExported. Only the InvalidChecksum
        /// delegate is set on the new helper.
        /// </summary>
        public void add_InvalidChecksum(_IDocumentExporterEvents_InvalidChecksumEventHandler A_1)
        {
            lock (this)
            {
                if (this.m_ConnectionPoint == null)
                    this.Init();
                _IDocumentExporterEvents_SinkHelper exporterEventsSinkHelper = new _IDocumentExporterEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise((object)exporterEventsSinkHelper, out pdwCookie);
                exporterEventsSinkHelper.m_dwCookie = pdwCookie;
                exporterEventsSinkHelper.m_InvalidChecksumDelegate = A_1;
                this.m_aEventSinkHelpers.Add((object)exporterEventsSinkHelper);
            }
        }

        /// <summary>
        /// Removes one InvalidChecksum subscription with the same scan-and-unadvise steps as
        /// remove_PageExported.
        /// </summary>
        public void remove_InvalidChecksum(_IDocumentExporterEvents_InvalidChecksumEventHandler A_1)
        {
            lock (this)
            {
                if (this.m_aEventSinkHelpers == null)
                    return;
                int count = this.m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; ++index)
                {
                    _IDocumentExporterEvents_SinkHelper eventSinkHelper = (_IDocumentExporterEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                    if (eventSinkHelper.m_InvalidChecksumDelegate != null && eventSinkHelper.m_InvalidChecksumDelegate.Equals((object)A_1))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                        // The count covers sinks of both events. For example, with one
                        // PageExported sink and one InvalidChecksum sink, count is 2, so removing
                        // either handler keeps the connection point for the other.
                        if (count <= 1)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject((object)this.m_ConnectionPoint);
                            this.m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)null;
                            this.m_aEventSinkHelpers = (System.Collections.ArrayList)null;
                            break;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// A_1 must implement IConnectionPointContainer. If it does not, the cast throws
        /// InvalidCastException here, before any handler is added.
        /// </summary>
        public _IDocumentExporterEvents_EventProvider(object A_1)
        {
            this.m_wkConnectionPointContainer = new WeakReference((object)(System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)A_1, false);
        }

        /// <summary>
        /// Runs the class's Finalize logic directly, then tells the garbage collector not to
        /// finalize this instance a second time.
        /// </summary>
        public void Dispose()
        {
            this.Finalize();
            GC.SuppressFinalize((object)this);
        }
    }

    /// <summary>
    /// Event sink for the importer interface, which has a single event. Each helper holds one
    /// delegate and the cookie of its own registration.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class _IDocumentImporterEvents_SinkHelper : _IDocumentImporterEvents
    {
        public _IDocumentImporterEvents_PageImportedEventHandler m_PageImportedDelegate;
        public int m_dwCookie;

        /// <summary>
        /// Forwards the COM callback to the stored delegate. The ref flag is passed through, so the
        /// handler's value reaches the caller.
        /// </summary>
        public void PageImported(
          int A_1,
          int A_2,
          ref bool A_3)
        {
            if (this.m_PageImportedDelegate == null)
                return;
            this.m_PageImportedDelegate(A_1, A_2, ref A_3);
        }

        internal _IDocumentImporterEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_PageImportedDelegate = (_IDocumentImporterEvents_PageImportedEventHandler)null;
        }
    }

    internal sealed partial class _IDocumentImporterEvents_EventProvider :
      _IDocumentImporterEvents_Event,
      IDisposable
    {
        /// <summary>
        /// These fields follow the same rules as in the exporter provider. The list and the
        /// connection point are null together while nothing is subscribed.
        /// </summary>
        private WeakReference m_wkConnectionPointContainer;
        private System.Collections.ArrayList m_aEventSinkHelpers;
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Looks up the importer's event connection point on the weakly held source and starts an
        /// empty list of sinks.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint ppCP = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)null;
            Guid guid = new Guid(new byte[16]
            {
        147,
        175,
        233,
        51,
        28,
        204,
        149,
        69,
        155,
        200,
        100,
        57,
        99,
        62,
        22,
        223
            });
            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)this.m_wkConnectionPointContainer.Target).FindConnectionPoint(ref guid, out ppCP);
            this.m_ConnectionPoint = ppCP;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Advises a new sink for each call, stores its cookie, then adds it to the list, all under
        /// the provider lock.
        /// </summary>
        public void add_PageImported(_IDocumentImporterEvents_PageImportedEventHandler A_1)
        {
            lock (this)
            {
                if (this.m_ConnectionPoint == null)
                    this.Init();
                _IDocumentImporterEvents_SinkHelper importerEventsSinkHelper = new _IDocumentImporterEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise((object)importerEventsSinkHelper, out pdwCookie);
                importerEventsSinkHelper.m_dwCookie = pdwCookie;
                importerEventsSinkHelper.m_PageImportedDelegate = A_1;
                this.m_aEventSinkHelpers.Add((object)importerEventsSinkHelper);
            }
        }

        /// <summary>
        /// Unadvises and removes only the first helper whose delegate equals A_1. A handler added
        /// twice must be removed twice.
        /// </summary>
        public void remove_PageImported(_IDocumentImporterEvents_PageImportedEventHandler A_1)
        {
            lock (this)
            {
                if (this.m_aEventSinkHelpers == null)
                    return;
                int count = this.m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; ++index)
                {
                    _IDocumentImporterEvents_SinkHelper eventSinkHelper = (_IDocumentImporterEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                    if (eventSinkHelper.m_PageImportedDelegate != null && eventSinkHelper.m_PageImportedDelegate.Equals((object)A_1))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                        // Because count is read before removal, a value of 1 means the last sink
                        // just went. The connection point is then released and the provider
                        // returns to its empty state.
                        if (count <= 1)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject((object)this.m_ConnectionPoint);
                            this.m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)null;
                            this.m_aEventSinkHelpers = (System.Collections.ArrayList)null;
                            break;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// The source object is held weakly. The cast requires it to implement
        /// IConnectionPointContainer.
        /// </summary>
        public _IDocumentImporterEvents_EventProvider(object A_1)
        {
            this.m_wkConnectionPointContainer = new WeakReference((object)(System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)A_1, false);
        }

        /// <summary>
        /// Runs Finalize, then suppresses the finalizer, matching the other providers.
        /// </summary>
        public void Dispose()
        {
            this.Finalize();
            GC.SuppressFinalize((object)this);
        }
    }

    /// <summary>
    /// Sink for the OCR engine's single event. COM sees only the event interface.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class _IOCREngineEvents_SinkHelper : _IOCREngineEvents
    {
        public _IOCREngineEvents_PageCompletedEventHandler m_PageCompletedDelegate;
        public int m_dwCookie;

        /// <summary>
        /// The source raises this once per occurrence. The call passes both ints unchanged and
        /// returns the handler's ref bool value to the COM caller.
        /// </summary>
        public void PageCompleted(
          int A_1,
          int A_2,
          ref bool A_3)
        {
            if (this.m_PageCompletedDelegate == null)
                return;
            this.m_PageCompletedDelegate(A_1, A_2, ref A_3);
        }

        internal _IOCREngineEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_PageCompletedDelegate = (_IOCREngineEvents_PageCompletedEventHandler)null;
        }
    }

    internal sealed partial class _IOCREngineEvents_EventProvider :
      _IOCREngineEvents_Event,
      IDisposable
    {
        /// <summary>
        /// The same fields as the other providers. m_ConnectionPoint being null is the signal to
        /// run Init on the next add.
        /// </summary>
        private WeakReference m_wkConnectionPointContainer;
        private System.Collections.ArrayList m_aEventSinkHelpers;
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Finds the connection point for the OCR event interface named by the GUID and resets the
        /// sink list.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint ppCP = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)null;
            Guid guid = new Guid(new byte[16]
            {
        230,
        117,
        222,
        216,
        27,
        101,
        83,
        76,
        185,
        52,
        173,
        144,
        132,
        246,
        204,
        232
            });
            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)this.m_wkConnectionPointContainer.Target).FindConnectionPoint(ref guid, out ppCP);
            this.m_ConnectionPoint = ppCP;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// The lock makes the lazy Init and the Advise call atomic with respect to
        /// remove_PageCompleted.
        /// </summary>
        public void add_PageCompleted(_IOCREngineEvents_PageCompletedEventHandler A_1)
        {
            lock (this)
            {
                if (this.m_ConnectionPoint == null)
                    this.Init();
                _IOCREngineEvents_SinkHelper eventsSinkHelper = new _IOCREngineEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise((object)eventsSinkHelper, out pdwCookie);
                eventsSinkHelper.m_dwCookie = pdwCookie;
                eventsSinkHelper.m_PageCompletedDelegate = A_1;
                this.m_aEventSinkHelpers.Add((object)eventsSinkHelper);
            }
        }

        /// <summary>
        /// Stops at the first match, so only one registration is undone per call.
        /// </summary>
        public void remove_PageCompleted(_IOCREngineEvents_PageCompletedEventHandler A_1)
        {
            lock (this)
            {
                if (this.m_aEventSinkHelpers == null)
                    return;
                int count = this.m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; ++index)
                {
                    _IOCREngineEvents_SinkHelper eventsSinkHelper = (_IOCREngineEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                    if (eventsSinkHelper.m_PageCompletedDelegate != null && eventsSinkHelper.m_PageCompletedDelegate.Equals((object)A_1))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(eventsSinkHelper.m_dwCookie);
                        // When this was the only sink, the connection point is released with
                        // ReleaseComObject and both fields are cleared, so a later add starts from
                        // Init.
                        if (count <= 1)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject((object)this.m_ConnectionPoint);
                            this.m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)null;
                            this.m_aEventSinkHelpers = (System.Collections.ArrayList)null;
                            break;
                        }
                        break;
                    }
                }
            }
        }

        public _IOCREngineEvents_EventProvider(object A_1)
        {
            this.m_wkConnectionPointContainer = new WeakReference((object)(System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)A_1, false);
        }

        public void Dispose()
        {
            this.Finalize();
            GC.SuppressFinalize((object)this);
        }
    }

    /// <summary>
    /// Sink for the text extractor's single event, holding one delegate and the cookie from its own
    /// Advise.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class _ITextExtractorEvents_SinkHelper : _ITextExtractorEvents
    {
        public _ITextExtractorEvents_PageTextExtractedEventHandler m_PageTextExtractedDelegate;
        public int m_dwCookie;

        /// <summary>
        /// Does nothing when no delegate is set. Otherwise it calls the delegate and passes the ref
        /// flag back out.
        /// </summary>
        public void PageTextExtracted(
          int A_1,
          int A_2,
          ref bool A_3)
        {
            if (this.m_PageTextExtractedDelegate == null)
                return;
            this.m_PageTextExtractedDelegate(A_1, A_2, ref A_3);
        }

        internal _ITextExtractorEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_PageTextExtractedDelegate = (_ITextExtractorEvents_PageTextExtractedEventHandler)null;
        }
    }

    internal sealed partial class _ITextExtractorEvents_EventProvider :
      _ITextExtractorEvents_Event,
      IDisposable
    {
        private WeakReference m_wkConnectionPointContainer;
        private System.Collections.ArrayList m_aEventSinkHelpers;
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Looks up the text extractor's event connection point, so Advise calls have a target, and
        /// creates the list that tracks the advised sinks.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint ppCP = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)null;
            Guid guid = new Guid(new byte[16]
            {
        66,
        97,
        30,
        45,
        46,
        160,
        105,
        79,
        140,
        131,
        41,
        43,
        92,
        53,
        37,
        165
            });
            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)this.m_wkConnectionPointContainer.Target).FindConnectionPoint(ref guid, out ppCP);
            this.m_ConnectionPoint = ppCP;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Each handler gets its own sink and cookie. The helper is listed only after Advise
        /// returns without throwing.
        /// </summary>
        public void add_PageTextExtracted(_ITextExtractorEvents_PageTextExtractedEventHandler A_1)
        {
            lock (this)
            {
                if (this.m_ConnectionPoint == null)
                    this.Init();
                _ITextExtractorEvents_SinkHelper extractorEventsSinkHelper = new _ITextExtractorEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise((object)extractorEventsSinkHelper, out pdwCookie);
                extractorEventsSinkHelper.m_dwCookie = pdwCookie;
                extractorEventsSinkHelper.m_PageTextExtractedDelegate = A_1;
                this.m_aEventSinkHelpers.Add((object)extractorEventsSinkHelper);
            }
        }

        /// <summary>
        /// Scans the list for an equal delegate. Unadvise then uses the cookie stored on that sink.
        /// </summary>
        public void remove_PageTextExtracted(_ITextExtractorEvents_PageTextExtractedEventHandler A_1)
        {
            lock (this)
            {
                if (this.m_aEventSinkHelpers == null)
                    return;
                int count = this.m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; ++index)
                {
                    _ITextExtractorEvents_SinkHelper extractorEventsSinkHelper = (_ITextExtractorEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                    // Delegate equality matches by target and method, so a newly built delegate
                    // for the same method and target removes an earlier subscription.
                    if (extractorEventsSinkHelper.m_PageTextExtractedDelegate != null && extractorEventsSinkHelper.m_PageTextExtractedDelegate.Equals((object)A_1))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(extractorEventsSinkHelper.m_dwCookie);
                        if (count <= 1)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject((object)this.m_ConnectionPoint);
                            this.m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)null;
                            this.m_aEventSinkHelpers = (System.Collections.ArrayList)null;
                            break;
                        }
                        break;
                    }
                }
            }
        }

        public _ITextExtractorEvents_EventProvider(object A_1)
        {
            this.m_wkConnectionPointContainer = new WeakReference((object)(System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)A_1, false);
        }

        public void Dispose()
        {
            this.Finalize();
            GC.SuppressFinalize((object)this);
        }
    }

    /// <summary>
    /// Sink for the import engine's single event. COM sees only the event interface.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class _IImportEngineEvents_SinkHelper : _IImportEngineEvents
    {
        public _IImportEngineEvents_DocProcessedEventHandler m_DocProcessedDelegate;
        public int m_dwCookie;

        /// <summary>
        /// Calls the stored delegate with the two ints and the ref flag. A value the handler
        /// assigns to A_3 is returned to the COM source.
        /// </summary>
        public void DocProcessed(
          int A_1,
          int A_2,
          ref bool A_3)
        {
            if (this.m_DocProcessedDelegate == null)
                return;
            this.m_DocProcessedDelegate(A_1, A_2, ref A_3);
        }

        internal _IImportEngineEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_DocProcessedDelegate = (_IImportEngineEvents_DocProcessedEventHandler)null;
        }
    }

    internal sealed partial class _IImportEngineEvents_EventProvider :
      _IImportEngineEvents_Event,
      IDisposable
    {
        private WeakReference m_wkConnectionPointContainer;
        private System.Collections.ArrayList m_aEventSinkHelpers;
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Looks up the import engine's event connection point through the weakly held container
        /// and starts a new list of sinks.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint ppCP = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)null;
            Guid guid = new Guid(new byte[16]
            {
        215,
        146,
        171,
        32,
        83,
        29,
        56,
        64,
        180,
        43,
        5,
        112,
        35,
        112,
        4,
        192
            });
            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)this.m_wkConnectionPointContainer.Target).FindConnectionPoint(ref guid, out ppCP);
            this.m_ConnectionPoint = ppCP;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Lazily initializes on the first add. Later adds reuse the same connection point until
        /// the last sink is removed.
        /// </summary>
        public void add_DocProcessed(_IImportEngineEvents_DocProcessedEventHandler A_1)
        {
            lock (this)
            {
                if (this.m_ConnectionPoint == null)
                    this.Init();
                _IImportEngineEvents_SinkHelper importEngineEventsSinkHelper = new _IImportEngineEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise((object)importEngineEventsSinkHelper, out pdwCookie);
                importEngineEventsSinkHelper.m_dwCookie = pdwCookie;
                importEngineEventsSinkHelper.m_DocProcessedDelegate = A_1;
                this.m_aEventSinkHelpers.Add((object)importEngineEventsSinkHelper);
            }
        }

        /// <summary>
        /// Returns early when the list is null. Otherwise it removes and unadvises the first helper
        /// whose delegate equals A_1.
        /// </summary>
        public void remove_DocProcessed(_IImportEngineEvents_DocProcessedEventHandler A_1)
        {
            lock (this)
            {
                if (this.m_aEventSinkHelpers == null)
                    return;
                int count = this.m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; ++index)
                {
                    _IImportEngineEvents_SinkHelper importEngineEventsSinkHelper = (_IImportEngineEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                    // The null test comes first, so Equals is never called on a null delegate.
                    if (importEngineEventsSinkHelper.m_DocProcessedDelegate != null && importEngineEventsSinkHelper.m_DocProcessedDelegate.Equals((object)A_1))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(importEngineEventsSinkHelper.m_dwCookie);
                        if (count <= 1)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject((object)this.m_ConnectionPoint);
                            this.m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)null;
                            this.m_aEventSinkHelpers = (System.Collections.ArrayList)null;
                            break;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Stores only a weak reference to the source. Casting to IConnectionPointContainer checks
        /// the source's type up front.
        /// </summary>
        public _IImportEngineEvents_EventProvider(object A_1)
        {
            this.m_wkConnectionPointContainer = new WeakReference((object)(System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)A_1, false);
        }

        /// <summary>
        /// Runs Finalize, then calls GC.SuppressFinalize so the finalizer does not run again later.
        /// </summary>
        public void Dispose()
        {
            this.Finalize();
            GC.SuppressFinalize((object)this);
        }
    }

    /// <summary>
    /// ComImport with a Guid makes this a .NET view of a COM class identified by that CLSID.
    /// ComSourceInterfaces names its event interface as a null-separated list that ends with a
    /// double null.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfaces("Interop.DocumentProcessor100._IDocumentExporterEvents\0\0")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.Guid("0DFBB522-B066-45D1-B8A2-F9EFA52A3868")]
    public class DocumentExporterClass :
      IDocumentExporter,
      DocumentExporter,
      _IDocumentExporterEvents_Event
    {
        /// <summary>
        /// InternalCall means the body is supplied by the runtime, which forwards the call to the
        /// COM object. The DispId is the dispatch id of the COM member.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1)]
        public virtual extern void AddSourcePages(
          [In, MarshalAs(UnmanagedType.IDispatch)] object MarkedPages);

        /// <summary>
        /// The COM return value is marshaled as a VARIANT (UnmanagedType.Struct) and is unwrapped
        /// into a .NET object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(9)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object Export();

        /// <summary>
        /// FileName is marshaled as a BSTR.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(10)]
        public virtual extern void ExportToFile([In, MarshalAs(UnmanagedType.BStr)] string FileName);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(17)]
        public virtual extern void ClearCache();

        /// <summary>
        /// SpecialName marks this method as the getter of an indexed property that takes the page
        /// as a parameter. The page is passed as an IDispatch pointer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(19)]
        public virtual extern int get_ImageHeight(
          [In, MarshalAs(UnmanagedType.IDispatch)] object Page);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(25)]
        public virtual extern int get_ImageXResolution(
          [In, MarshalAs(UnmanagedType.IDispatch)] object Page);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(26)]
        public virtual extern int get_ImageYResolution(
          [In, MarshalAs(UnmanagedType.IDispatch)] object Page);

        /// <summary>
        /// The watermark is passed as a COM interface pointer, not as IDispatch.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(27)]
        public virtual extern void AddWatermark(
          [In, MarshalAs(UnmanagedType.Interface)] WatermarkSpecification Watermark);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(28)]
        public virtual extern void ClearWatermarks();
    }
}
