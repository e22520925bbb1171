/*
 * Talks to the licensing service over HTTP using GCB clients from an RBB factory. K and M send a
 * license request or a usage report and block for the response. L and N start the same requests
 * asynchronously, and OnRequestCompleted reports their outcome by raising D for license requests
 * or E for usage reports. A license response is parsed into an IBB, then accepted only if the
 * metering id matches, the RSA signature verifies, the transaction count is positive and the
 * expiration is still ahead. Every failure path writes a code into lastError under lock(this),
 * which J exposes. Each URL carries a per-metering-id attempt counter that increases with every
 * request built.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using ImageGear.Core;

namespace A
{
    internal class VCB : QBB
    {
        /// <summary>
        /// 12288 is 0x3000, the value .NET assigns to SecurityProtocolType.Tls13.
        /// EnableSecurityProtocols ORs it in and ignores NotSupportedException.
        /// </summary>
        private const SecurityProtocolType Tls13 = (SecurityProtocolType)12288;
        private MeteredLicensingErrorCode lastError;
        private EventHandler<ADB> licenseRequestCompleted;
        private EventHandler<ZCB> usageReportCompleted;
        /// <summary>
        /// Attempt counters keyed by metering id, used only to build URLs. They are incremented
        /// under lock(this) and never reset, so each new id starts at 1.
        /// </summary>
        private Dictionary<string, uint> licenseRequestAttempts = new Dictionary<string, uint>();
        private Dictionary<string, uint> usageReportAttempts = new Dictionary<string, uint>();
        /// <summary>
        /// By default, a fresh BDB serves as the web client factory.
        /// </summary>
        public VCB(TCB connectionInfo) : this(connectionInfo, (RBB)new BDB())
        {
        }
        public VCB(TCB connectionInfo, RBB webClientFactory)
        {
            ConnectionInfo = connectionInfo;
            WebClientFactory = webClientFactory;
            JsonParser = new SBB();
            RSACryptographer = new JDB();
            // No error is recorded until a request or validation runs.
            J = MeteredLicensingErrorCode.EC_OK;
        }
        public void O()
        {
            WebClientFactory.C();
        }
        /// <summary>
        /// Lock-free subscription. Combine builds a new delegate, and CompareExchange installs it
        /// only if the field still holds the snapshot. Otherwise it retries with the newer value,
        /// so subscribers added at the same time are not lost.
        /// </summary>
        public event EventHandler<ADB> D
        {
            add
            {
                EventHandler<ADB> handler = licenseRequestCompleted;
                EventHandler<ADB> handler2;
                do
                {
                    handler2 = handler;
                    EventHandler<ADB> value2 = (EventHandler<ADB>)Delegate.Combine(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange<EventHandler<ADB>>(ref licenseRequestCompleted, value2, handler2);
                }
                while(handler != handler2);
            }
            // Removal follows the same retry loop, using Delegate.Remove.
            remove
            {
                EventHandler<ADB> handler = licenseRequestCompleted;
                EventHandler<ADB> handler2;
                do
                {
                    handler2 = handler;
                    EventHandler<ADB> value2 = (EventHandler<ADB>)Delegate.Remove(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange<EventHandler<ADB>>(ref licenseRequestCompleted, value2, handler2);
                }
                while (handler != handler2);
            }
        }
        /// <summary>
        /// Uses the same compare-and-retry pattern as D, for usage report completions.
        /// </summary>
        public event EventHandler<ZCB> E
        {
            add
            {
                EventHandler<ZCB> handler = usageReportCompleted;
                EventHandler<ZCB> handler2;
                do
                {
                    handler2 = handler;
                    EventHandler<ZCB> value2 = (EventHandler<ZCB>)Delegate.Combine(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange<EventHandler<ZCB>>(ref usageReportCompleted, value2, handler2);
                }
                while (handler != handler2);
            }
            remove
            {
                EventHandler<ZCB> handler = usageReportCompleted;
                EventHandler<ZCB> handler2;
                do
                {
                    handler2 = handler;
                    EventHandler<ZCB> value2 = (EventHandler<ZCB>)Delegate.Remove(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange<EventHandler<ZCB>>(ref usageReportCompleted, value2, handler2);
                }
                while (handler != handler2);
            }
        }
        private KDB rsaCryptographer;
        private SBB jsonParser;
        private RBB webClientFactory;
        private TCB connectionInfo;
        public KDB RSACryptographer
        {
            get
            {
                return rsaCryptographer;
            }
            set
            {
                rsaCryptographer = value;
            }
        }
        public SBB JsonParser
        {
            get
            {
                return jsonParser;
            }
            set
            {
                jsonParser = value;
            }
        }
        public RBB WebClientFactory
        {
            get
            {
                return webClientFactory;
            }
            set
            {
                webClientFactory = value;
            }
        }
        public TCB ConnectionInfo
        {
            get
            {
                return connectionInfo;
            }
            set
            {
                connectionInfo = value;
            }
        }
        /// <summary>
        /// Uses lock(this), the same lock that other methods take when writing lastError directly,
        /// so reads see complete updates.
        /// </summary>
        public MeteredLicensingErrorCode J
        {
            get
            {
                lock(this)
                {
                    return lastError;
                }
            }
            private set
            {
                lock(this)
                {
                    lastError = value;
                }
            }
        }
        /// <summary>
        /// Returns the validated license, or null. The null case comes from a WebException (coded
        /// by HandleWebException) or from a parse or validation failure (coded by ValidateLicense).
        /// URL building and Uri parsing run before the try, so their exceptions reach the caller,
        /// and the attempt counter has already advanced by then.
        /// </summary>
        public IBB K(string meteringId)
        {
            string requestUrl = BuildLicenseRequestUrl(meteringId);
            GCB webClient = WebClientFactory.B();
            Uri resource = new Uri(requestUrl);
            try
            {
                EnableSecurityProtocols();
                string responseString = webClient.E(resource);
                IBB licenseInfo = ParseLicenseInfo(responseString);
                return ValidateLicense(licenseInfo, meteringId);
            }
            catch (WebException exception)
            {
                HandleWebException(exception);
                return null;
            }
        }
        /// <summary>
        /// The completion handler is attached before the request starts so the callback cannot be
        /// missed. The WCB user state carries the metering id and marks the request as a license
        /// request for OnRequestCompleted. Its attempt is always 1, separate from the counter in
        /// the URL.
        /// </summary>
        public void L(string meteringId)
        {
            string str = BuildLicenseRequestUrl(meteringId);
            GCB webClient = WebClientFactory.B();
            webClient.B += new EventHandler<HCB>(OnRequestCompleted);
            Uri resource = new Uri(str);
            try
            {
                WCB userState = new WCB(webClient, str, 1, meteringId);
                EnableSecurityProtocols();
                webClient.G(resource, userState);
            }
            catch (WebException exception)
            {
                HandleWebException(exception);
            }
        }
        /// <summary>
        /// Returns true whenever the download finishes without a WebException; the response body is
        /// not examined. Failures are coded by HandleWebException with the same mapping used for
        /// license requests.
        /// </summary>
        public bool M(string meteringId, int count)
        {
            string requestUrl = BuildUsageReportUrl(meteringId, count);
            GCB webClient = WebClientFactory.B();
            Uri resource = new Uri(requestUrl);
            try
            {
                EnableSecurityProtocols();
                string s = webClient.E(resource);
                return true;
            }
            catch (WebException exception)
            {
                HandleWebException(exception);
                return false;
            }
        }
        /// <summary>
        /// The XCB user state sends the completion down the usage-report branch of
        /// OnRequestCompleted, which raises E.
        /// </summary>
        public void N(string meteringId, int count)
        {
            string requestUrl = BuildUsageReportUrl(meteringId, count);
            GCB webClient = WebClientFactory.B();
            webClient.B += new EventHandler<HCB>(OnRequestCompleted);
            Uri resource = new Uri(requestUrl);
            try
            {
                XCB userState = new XCB(webClient, requestUrl, 1, meteringId);
                EnableSecurityProtocols();
                webClient.G(resource, userState);
            }
            catch (WebException exception)
            {
                HandleWebException(exception);
            }
        }
        /// <summary>
        /// A cancelled request raises no event. Any error in e.Error updates lastError through
        /// CheckRequestError. For a WCB state, success also requires parsing and validation to
        /// yield a license, and D receives that license or null. Any other state is treated as a
        /// usage report, and E gets only the success flag.
        /// </summary>
        private void OnRequestCompleted(object sender, HCB e)
        {
            if (!e.Cancelled)
            {
                YCB userState = (YCB)e.UserState;
                GCB webClient = userState.WebClient;
                string requestUrl = userState.RequestUrl;
                int attempt = userState.Attempt;
                bool success = CheckRequestError(e.Error);
                if (userState is WCB)
                {
                    IBB licenseInfo = null;
                    WCB userState2 = (WCB)userState;
                    if (success)
                    {
                        string responseString = e.Result;
                        IBB init = ParseLicenseInfo(responseString);
                        licenseInfo = ValidateLicense(init, userState2.MeteringId);
                        // &= keeps false when the transfer already failed, and turns true into
                        // false when validation returns null.
                        success &= licenseInfo != null;
                    }
                    if (licenseRequestCompleted != null)
                    {
                        ADB args = new ADB(success, userState2.MeteringId, licenseInfo);
                        licenseRequestCompleted(this, args);
                    }
                }
                else if (usageReportCompleted != null)
                {
                    ZCB args2 = new ZCB(success);
                    usageReportCompleted(this, args2);
                }
            }
        }
        /// <summary>
        /// Applies four checks in order, each with its own code. First, the info must be non-null
        /// with a matching id (EC_INVALID_LICENSE). Then the signature must verify
        /// (EC_INVALID_SIGNATURE), transactions must be above 0 (EC_NO_TRANSACTIONS), and the
        /// current UTC time must be before Expiration (EC_LICENSE_EXPIRED). For example, a
        /// correctly signed response with 0 transactions yields EC_NO_TRANSACTIONS and null. The
        /// code is stored even on success, so a valid license resets lastError to EC_OK.
        /// </summary>
        private IBB ValidateLicense(IBB info, string expectedMeteringId)
        {
            bool isValid;
            MeteredLicensingErrorCode code = MeteredLicensingErrorCode.EC_OK;
            isValid = ((info != null) && info.MeteringId.Equals(expectedMeteringId));
            if (isValid)
            {
                string meteringId = info.MeteringId;
                long transactions = info.Transactions;
                string expiration = info.G();
                string signature = info.Signature;
                // The signature check receives id, expiration string and transaction count in this
                // order, so changing the order changes what is verified.
                object[] plainTextComponents = new object[] { meteringId, expiration, transactions };
                isValid = RSACryptographer.E(signature, plainTextComponents);
                if (isValid)
                {
                    isValid = transactions > 0L;
                    if (isValid)
                    {
                        DateTime currentUtc = DateTime.UtcNow;
                        isValid = currentUtc < info.Expiration;
                        if (isValid == false)
                        {
                            code = MeteredLicensingErrorCode.EC_LICENSE_EXPIRED;
                        }
                    }
                    else
                    {
                        code = MeteredLicensingErrorCode.EC_NO_TRANSACTIONS;
                    }
                }
                else
                {
                    code = MeteredLicensingErrorCode.EC_INVALID_SIGNATURE;
                }
            }
            else
            {
                code = MeteredLicensingErrorCode.EC_INVALID_LICENSE;
            }
            lock(this)
            {
                lastError = code;
            }
            if (code != MeteredLicensingErrorCode.EC_OK)
            {
                return null;
            }
            return info;
        }
        /// <summary>
        /// Asks the parser for four named fields and builds an IBB from them. Any exception while
        /// reading a field or parsing the transaction count as a long returns null, which
        /// ValidateLicense then reports as EC_INVALID_LICENSE.
        /// </summary>
        private IBB ParseLicenseInfo(string response)
        {
            string[] searchKeys = new string[] { UFB.B(54339), UFB.B(54344), UFB.B(54369), UFB.B(54384) };
            try
            {
                Dictionary<string, string> fieldValues = JsonParser.A(response, searchKeys);
                string meteringId = fieldValues[UFB.B(54339)];
                string expiration = fieldValues[UFB.B(54369)];
                string signature = fieldValues[UFB.B(54384)];
                string transactions = fieldValues[UFB.B(54344)];
                long numberOfTransactions = long.Parse(transactions);
                return new IBB(meteringId, expiration, numberOfTransactions, signature);
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Maps the failure to a code. No response at all gives EC_HTTPS_LICENSE_REQUEST_FAILED,
        /// HTTP 404 gives EC_HTTPS_UNKNOWN_HOST, and 403 gives EC_HTTPS_INVALID_METERING_ID. Any
        /// other status gives EC_HTTPS_LICENSE_REQUEST_STATUS.
        /// </summary>
        private void HandleWebException(WebException exception)
        {
            HttpWebResponse response = (HttpWebResponse)exception.Response;
            lock(this)
            {
                if (response == null)
                {
                    lastError = MeteredLicensingErrorCode.EC_HTTPS_LICENSE_REQUEST_FAILED;
                }
                else if (response.StatusCode == HttpStatusCode.NotFound)
                {
                    lastError = MeteredLicensingErrorCode.EC_HTTPS_UNKNOWN_HOST;
                }
                else if (response.StatusCode == HttpStatusCode.Forbidden)
                {
                    lastError = MeteredLicensingErrorCode.EC_HTTPS_INVALID_METERING_ID;
                }
                else
                {
                    lastError = MeteredLicensingErrorCode.EC_HTTPS_LICENSE_REQUEST_STATUS;
                }
            }
        }
        /// <summary>
        /// The first call for an id returns 1 and the next returns 2. The add, increment and read
        /// happen under one lock, so concurrent callers never get the same number.
        /// </summary>
        private uint NextLicenseRequestAttempt(string meteringId)
        {
            uint id;
            lock(this)
            {
                if (licenseRequestAttempts.ContainsKey(meteringId) == false)
                {
                    licenseRequestAttempts.Add(meteringId, 0);
                }
                licenseRequestAttempts[meteringId]++;
                id = licenseRequestAttempts[meteringId];
            }
            return id;
        }
        /// <summary>
        /// Same counting as NextLicenseRequestAttempt, kept separately for usage reports.
        /// </summary>
        private uint NextUsageReportAttempt(string meteringId)
        {
            uint num;
            lock(this)
            {
                if (usageReportAttempts.ContainsKey(meteringId) == false)
                {
                    usageReportAttempts.Add(meteringId, 0);
                }
                usageReportAttempts[meteringId]++;
                num = usageReportAttempts[meteringId];
            }
            return num;
        }
        /// <summary>
        /// Concatenates protocol, a separator, address, license path, metering id, the process id
        /// modulo 10000 (0x2710) and the attempt number. For example, process 123456 contributes
        /// 3456. ConnectionInfo must be set before this is called.
        /// </summary>
        private string BuildLicenseRequestUrl(string meteringId)
        {
            uint attempt = NextLicenseRequestAttempt(meteringId);
            return string.Concat(new object[] { ConnectionInfo.Protocol, UFB.B(54403), ConnectionInfo.Address, ConnectionInfo.LicensePath, meteringId, UFB.B(54410), Process.GetCurrentProcess().Id % 0x2710, UFB.B(54429), attempt.ToString() });
        }
        /// <summary>
        /// Same layout as the license URL, but it uses the usage path and inserts the count before
        /// the process id.
        /// </summary>
        private string BuildUsageReportUrl(string meteringId, int count)
        {
            uint attempt = NextUsageReportAttempt(meteringId);
            return string.Concat(new object[] { ConnectionInfo.Protocol, UFB.B(54403), ConnectionInfo.Address, ConnectionInfo.UsagePath, meteringId, UFB.B(54446), count, UFB.B(54461), Process.GetCurrentProcess().Id % 0x2710, UFB.B(54429), attempt.ToString() });
        }
        /// <summary>
        /// Adds TLS 1.2 and then 1.3 to the process-wide ServicePointManager setting while keeping
        /// the flags already set. This runs before every request. If the runtime rejects TLS 1.2,
        /// the exception skips the TLS 1.3 step as well.
        /// </summary>
        private void EnableSecurityProtocols()
        {
            try
            {
                ServicePointManager.SecurityProtocol = ServicePointManager.SecurityProtocol | SecurityProtocolType.Tls12;
                ServicePointManager.SecurityProtocol = ServicePointManager.SecurityProtocol | Tls13;
            }
            catch (NotSupportedException)
            {
            }
        }
        /// <summary>
        /// A null error means success. A WebException is coded by HandleWebException, and any other
        /// exception sets EC_GENERIC_ERROR.
        /// </summary>
        private bool CheckRequestError(Exception error)
        {
            bool success = true;
            if (error != null)
            {
                if (error is WebException)
                {
                    HandleWebException((WebException)error);
                }
                else
                {
                    lock(this)
                    {
                        lastError = MeteredLicensingErrorCode.EC_GENERIC_ERROR;
                    }
                }
                success = false;
            }
            return success;
        }
    }
}
