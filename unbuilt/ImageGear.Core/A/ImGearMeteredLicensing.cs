using System;
using System.Collections.Generic;
using System.Threading;

using ImageGear.Core;

namespace A
{
    /// <summary>
    /// Represents a metered feature and information associated with it.
    /// </summary>
    internal sealed class MeteredFeature
    {
        /// <summary>
        /// Creates a new metered feature.
        /// </summary>
        /// <param name="featureCodeArg">Code of the feature</param>
        /// <param name="meteringIdArg">Metering identifier of the feature</param>
        /// <param name="serviceConnectorArg">Licensing service connector through which feature usage and license information will be retrieved</param>
        public MeteredFeature(ImGearLicenseFeature featureCodeArg, string meteringIdArg, QBB serviceConnectorArg)
        {
            isInitialized = false;
            meteringId = meteringIdArg;
            FeatureCode = featureCodeArg;
            LicenseInfo = null;
            LicensingServiceConnector = serviceConnectorArg;
        }

        /// <summary>
        /// Gets the code of the feature
        /// </summary>
        public ImGearLicenseFeature FeatureCode
        {
            get { return featureCode; }
            private set { featureCode = value; }
        }

        /// <summary>
        /// Gets the cached license for the feature
        /// </summary>
        public IBB LicenseInfo
        {
            get { return licenseCache; }
            private set { licenseCache = value; }
        }
        /// <summary>
        /// Gets or sets the error code of last occurred error
        /// </summary>
        public MeteredLicensingErrorCode LastError
        {
            get { return lastError; }
            internal set { lastError = value; }
        }
        /// <summary>
        /// Gets the amount of feature usage queued but not yet reported
        /// </summary>
        public int QueuedCount
        {
            get
            {
                lock ( this )
                    return queuedCount;
            }
        }
        private Timer UpdateTimer
        {
            get { return licenseUpdateTimer; }
            set { licenseUpdateTimer = value; }
        }
        /// <summary>
        /// Gets or sets the service connector
        /// </summary>
        public QBB LicensingServiceConnector
        {
            get { return serviceConnector; }
            set { serviceConnector = value; }
        }

        /// <summary>
        /// Establishes connection with the service and retrieves license information.
        /// </summary>
        public void Initialize()
        {
            // Initialize, the event handler and the usage methods all lock on this instance, so
            // license and counter changes from timer threads are serialized.
            lock ( this )
            {
                if ( isInitialized )
                    return;
                // If license was not fetched within timeout, we will try again.
                // If still fail, we'll give up...
                IBB license = null;
                // The loop makes up to licenseQueryConnectionRetries attempts and stops at the
                // first non-null license. If all attempts fail, LicenseInfo stays null and the
                // connector's error is recorded.
                for ( int lcv = 0 ;
                     ( license == null ) && ( lcv < licenseQueryConnectionRetries ) ;
                     lcv++ )
                    license = LicensingServiceConnector.K( meteringId );

                LicenseInfo = license;
                if ( LicenseInfo == null )
                    LastError = LicensingServiceConnector.J;

                // Handlers and the first timer are set up even when no license was obtained, so a
                // later response can still supply one.
                RegisterTransactionEventHandlers();
                QueueNextUpdate();
                // This flag is set last and checked under the same lock, so concurrent or repeated
                // calls register the handlers only once.
                isInitialized = true;
            }
        }

        /// <summary>
        /// Registers event handlers for transaction response event.
        /// </summary>
        private void RegisterTransactionEventHandlers()
        {
            LicensingServiceConnector.D += TransactionResponseHandler;
            LicensingServiceConnector.E += QueryResponseHandler;
        }

        /// <summary>
        /// Handles event raised as result of license query request
        /// </summary>
        /// <param name="sender">Object that raised the event</param>
        /// <param name="licenseArgs">Event argument</param>
        private void QueryResponseHandler( object sender, ZCB licenseArgs )
        {
        }

        /// <summary>
        /// Handles event raised as result of usage query.
        /// </summary>
        /// <param name="sender">Object that raised the event</param>
        /// <param name="usedArgs">Event argument</param>
        private void TransactionResponseHandler( object sender, ADB usedArgs )
        {
            lock ( this )
            {
                // The connector's events can be raised for other features too. Only responses from
                // this feature's own connector and metering id are handled.
                if ( sender == LicensingServiceConnector && usedArgs.MeteringId == meteringId )
                {

                    if ( usedArgs.LicenseInfo != null )
                    {
                        LicenseInfo = usedArgs.LicenseInfo;
                        errorCount = 0;
                    }
                    else
                    {
                        // Post-increment means the cached license survives several failed
                        // responses in a row. With 5 retries, errorCount is checked as 0..4
                        // without effect, and the sixth consecutive failure (checked at 5) clears
                        // LicenseInfo and resets the count. Any successful response resets the
                        // count to zero.
                        if ( errorCount++ >= licenseQueryConnectionRetries )
                        {
                            LicenseInfo = null;
                            errorCount = 0;
                        }
                    }
                    // Rescheduling happens whether the response succeeded or failed, so periodic
                    // refresh continues after errors.
                    QueueNextUpdate();
                }
            }
        }

        /// <summary>
        /// Sets up next time when usage and license data will be refreshed
        /// </summary>
        private void QueueNextUpdate()
        {
            // Each update uses a new one-shot timer (Timeout.Infinite period). It fires once after
            // 300 s, and the next one is armed from the response handler.
            Timer nextUpdateTimer = new Timer( UpdateQueuedUsage );
            nextUpdateTimer.Change( LicenseInfoUpdatePeriodSeconds * 1000, Timeout.Infinite );
            lock ( this )
                UpdateTimer = nextUpdateTimer;
        }

        /// <summary>
        /// Updates license information and reports the queued usage
        /// </summary>
        /// <param name="stateObject">The timer that fired.</param>
        private void UpdateQueuedUsage( object stateObject )
        {
            // Timer(callback) passes the timer itself as state. Only the timer currently held in
            // UpdateTimer is disposed here, so a stale timer firing late does not dispose a newer
            // one.
            if ( ( stateObject != null ) && ( stateObject is Timer ) )
            {
                Timer timer = (Timer)stateObject;
                if ( timer == UpdateTimer )
                {
                    UpdateTimer.Dispose();
                    UpdateTimer = null;
                }
            }
            // The report is sent even when the timer check above fails. The response arrives
            // through TransactionResponseHandler, which queues the next update.
            LicensingServiceConnector.L( meteringId );
        }

        /// <summary>
        /// Increments the queued usage counter for the feature
        /// </summary>
        /// <param name="usageIncrement">Increment of feature's used count. Default is 1</param>
        /// <returns>True if the feature is licensed and initialized and the usage was queued, false otherwise.</returns>
        public bool QueueUsage( int usageIncrement = 1 )
        {
            bool usageQueued;
            lock ( this )
            {
                // Usage is dropped, not queued, when there is no license or Initialize has not
                // run; callers see this as a false return.
                usageQueued = IsLicensed() && IsInitialized();
                if ( usageQueued )
                {
                    queuedCount += usageIncrement;
                    // Large increments are reported in chunks of maxQueuedCount, all under the
                    // same lock. For example, 250 queued usages send two reports of 100 and leave
                    // 50 queued.
                    while ( queuedCount >= maxQueuedCount )
                        ReportQueuedUsage( maxQueuedCount );
                }
            }
            return usageQueued;
        }

        /// <summary>
        /// Initiates sending of queued feature usage to the licensing service
        /// </summary>
        /// <param name="countArgument">Amount of queued feature usage to be reported. All queued usage is reported if parameter is omitted.</param>
        public void ReportQueuedUsage( int? countArgument = null )
        {
            lock ( this )
            {
                int toCount;
                // The requested amount is capped at what is queued, so queuedCount never goes
                // negative. Omitting the argument reports everything.
                if ( countArgument != null )
                    toCount = Math.Min( queuedCount, (int)countArgument );
                else
                    toCount = queuedCount;
                // The counter is reduced before the report call, inside the lock, so the same
                // usage is not counted twice by concurrent callers.
                queuedCount -= toCount;
                LicensingServiceConnector.N( meteringId, toCount );
            }
        }

        /// <summary>
        /// Releases all resources allocated for the feature, including all queued but unreported usage.
        /// </summary>
        public void Release()
        {
            lock ( this )
            {
                // Release sends the remainder through M rather than the regular N report, and does
                // nothing when nothing is queued.
                int tmpQueuedCount = queuedCount;
                if ( tmpQueuedCount > 0 )
                {
                    queuedCount = 0;
                    LicensingServiceConnector.M( meteringId, tmpQueuedCount );
                }
            }
        }

        /// <summary>
        /// Determines whether the feature is licensed
        /// </summary>
        /// <returns>True if license information is available for the feature, false otherwise</returns>
        public bool IsLicensed()
        {
            lock ( this )
                return ( licenseCache != null );
        }

        /// <summary>
        /// Determines whether the initialization was performed
        /// </summary>
        /// <returns>True if the initialization of license information was performed, false otherwise</returns>
        public bool IsInitialized()
        {
            lock ( this )
                return isInitialized;
        }

        /// <summary>
        /// Chunk size, refresh interval and retry limit shared by every feature.
        /// </summary>
        private static int maxQueuedCount = 100;
        private static int LicenseInfoUpdatePeriodSeconds = 300;
        private static int licenseQueryConnectionRetries = 5;

        private bool isInitialized;
        private string meteringId;
        private int queuedCount;
        private int errorCount;

        private ImGearLicenseFeature featureCode;
        private IBB licenseCache;
        private MeteredLicensingErrorCode lastError;
        private Timer licenseUpdateTimer;
        private QBB serviceConnector;

    }

    /// <summary>
    /// Contains aggregate information for a collection of metered features.
	/// <seealso cref="MeteredFeature"/>
    /// </summary>
    internal sealed class MeteredFeatureCollection : ICollection<MeteredFeature>
    {
        /// <summary>
        /// Gets the number of metered features contained in the collection
        /// </summary>
        public int Count
        {
            get { return features.Count; }
        }

        /// <summary>
        /// Gets the metered feature for the specified feature code.
        /// </summary>
        /// <param name="featureCode">Code of the feature</param>
        /// <returns>An instance of <see cref="MeteredFeature">MeteredFeature</see>.</returns>
        /// <exception cref="KeyNotFoundException">Thrown if the collection doesn't contain a feature with the specified code</exception>
        public MeteredFeature this[ImGearLicenseFeature featureCode]
        {
            get
            {
                // An unknown code throws KeyNotFoundException; use ContainsFeature first when
                // absence is expected.
                return features[featureCode];
            }
        }

        #region ICollection<MeteredFeature> members
        /// <summary>
        /// Gets a value indicating whether the collection is read only
        /// </summary>
        /// <returns>Always false</returns>
        public bool IsReadOnly
        {
            get { return false; }
        }

        /// <summary>
        /// Adds a new metered feature to the collection
        /// </summary>
        /// <param name="meteredFeature">An instance of <see cref="MeteredFeature"/>. If the collection already contains
        /// a metered feature with the same code the addition is ignored.</param>
        public void Add( MeteredFeature meteredFeature )
        {
            // Features are keyed by FeatureCode; adding a second feature with an existing code is
            // silently ignored and keeps the first one.
            if ( !features.ContainsKey( meteredFeature.FeatureCode ) )
                features.Add( meteredFeature.FeatureCode, meteredFeature );
        }

        /// <summary>
        /// Removes all items from the collection
        /// </summary>
        public void Clear()
        {
            features.Clear();
        }

        /// <summary>
        /// Determines whether a metered feature is present in the collection
        /// </summary>
        /// <param name="feature">The metered feature to be checked</param>
        /// <returns>True if the metered feature is present in the collection</returns>
        public bool Contains( MeteredFeature feature )
        {
            return features.ContainsValue( feature );
        }

        /// <summary>
        /// Determines whether a feature with the specified code is present in the collection
        /// </summary>
        /// <param name="featureCode">Code of the feature</param>
        /// <returns>True if a metered feature with matching code is present in the collection</returns>
        public bool ContainsFeature( ImGearLicenseFeature featureCode )
        {
            return features.ContainsKey( featureCode );
        }

        public void CopyTo( MeteredFeature[] array, int arrayIndex )
        {
            int featureIndex = 0;
            // Items are copied in the dictionary's enumeration order, starting at arrayIndex.
            foreach ( MeteredFeature feature in this )
            {
                array[featureIndex + arrayIndex] = feature;
                featureIndex++;
            }
        }

        public IEnumerator<MeteredFeature> GetEnumerator()
        {
            return features.Values.GetEnumerator();
        }

        /// <summary>
        /// Removes the first occurrence of a specific metered feature from the collection
        /// </summary>
        /// <param name="item">The metered feature to be removed</param>
        /// <returns>True if the specified metered feature was successfully removed from the collection, false otherwise.
        /// This method also returns false if item is not found in the collection.</returns>
        public bool Remove( MeteredFeature item )
        {
            // Existence is checked by instance, but removal is by key, so a different instance
            // with the same code is not removed.
            if ( features.ContainsValue( item ) )
                return features.Remove( item.FeatureCode );
            return false;
        }

        #endregion

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return features.Values.GetEnumerator();
        }

        /// <summary>
        /// Collection of metered features.
        /// </summary>
        private Dictionary<ImGearLicenseFeature, MeteredFeature> features = new Dictionary<ImGearLicenseFeature, MeteredFeature>();
    }

    internal class LicensingServiceConnectionInfo
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="connectionString">Licensing service connection string</param>
        internal LicensingServiceConnectionInfo( string connectionString )
            : this( connectionString, new SBB() )
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="connectionString">Licensing service connection string</param>
        /// <param name="connectionStringParser">Connection string parser to parse the connection string</param>
        internal LicensingServiceConnectionInfo( string connectionString, SBB connectionStringParser )
        {
            try
            {
                // The same five ids are used again below to look up each value, so the two lists
                // must stay in step.
                string[] parameters = new string[] { UFB.B( 52908 ), UFB.B( 52925 ), UFB.B( 52940 ), UFB.B( 52949 ), UFB.B( 52972 ) };
                // A parsed dictionary without one of the keys causes KeyNotFoundException below,
                // which marks the info invalid instead of throwing.
                Dictionary<string, string> res = connectionStringParser.A( connectionString, parameters );
                // Lower-casing lets the protocol be compared without regard to case.
                Protocol = res[UFB.B( 52908 )].ToLowerInvariant();
                Address = res[UFB.B( 52925 )];
                // A non-numeric port causes FormatException, which also marks the info invalid.
                Port = ushort.Parse( res[UFB.B( 52940 )] );
                LicensePath = res[UFB.B( 52949 )];
                UsagePath = res[UFB.B( 52972 )];
                // Any empty string field makes the connection invalid; the port value is not part
                // of this check.
                IsValid = Protocol != string.Empty && Address != string.Empty && LicensePath != string.Empty && UsagePath != string.Empty;
            }
            catch ( FormatException )
            {
                IsValid = false;
            }
            catch ( KeyNotFoundException )
            {
                IsValid = false;
            }
        }

        /// <summary>
        /// Gets connection protocol - HTTP or HTTPS
        /// </summary>
        internal string Protocol { get; private set; }

        /// <summary>
        /// Gets the network address of the license server
        /// </summary>
        internal string Address { get; private set; }

        /// <summary>
        /// Gets the network port of the license server
        /// </summary>
        internal ushort Port { get; private set; }

        /// <summary>
        /// Gets the relative path (relative to server address) for license queries
        /// </summary>
        internal string LicensePath { get; private set; }

        /// <summary>
        /// Gets the relative path (relative to server address) for usage report requests
        /// </summary>
        internal string UsagePath { get; private set; }

        /// <summary>
        /// Is the connection string specified valid?
        /// </summary>
        internal bool IsValid { get; private set; }
    }
}
