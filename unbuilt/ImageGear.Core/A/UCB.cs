using System;
using System.Collections.Generic;
using ImageGear.Core;

namespace A
{
    internal sealed class UCB
    {
        /// <summary>
        /// Filled once by the static constructor. H returns an empty string for any code missing
        /// here, for example EC_GENERIC_ERROR, which VCB can report.
        /// </summary>
        private static Dictionary<MeteredLicensingErrorCode, string> errorMessages;
        private QBB licensingServiceConnector;
        private SCB meteredFeatures;
        private TCB connectionInfo;
        private MeteredLicensingErrorCode lastError;
        private RBB webClientFactory;
        static UCB()
        {
            errorMessages = new Dictionary<MeteredLicensingErrorCode, string>();
            errorMessages[MeteredLicensingErrorCode.EC_OK] = "";
            errorMessages[MeteredLicensingErrorCode.EC_ULF_ERROR] = UFB.B(52994);
            errorMessages[MeteredLicensingErrorCode.EC_GENERIC_HTTPS_ERROR] = UFB.B(53055);
            errorMessages[MeteredLicensingErrorCode.EC_INVALID_SERVICE_INFO] = UFB.B(53110);
            errorMessages[MeteredLicensingErrorCode.EC_HTTPS_LICENSE_REQUEST_FAILED] = UFB.B(53213);
            errorMessages[MeteredLicensingErrorCode.EC_HTTPS_LICENSE_REQUEST_STATUS] = UFB.B(53353);
            errorMessages[MeteredLicensingErrorCode.EC_HTTPS_USAGE_REPORT_FAILED] = UFB.B(53545);
            errorMessages[MeteredLicensingErrorCode.EC_HTTPS_USAGE_REPORT_STATUS] = UFB.B(53656);
            errorMessages[MeteredLicensingErrorCode.EC_HTTPS_UNKNOWN_HOST] = UFB.B(53820);
            errorMessages[MeteredLicensingErrorCode.EC_HTTPS_CERT_VERIFY_FAILED] = UFB.B(53893);
            errorMessages[MeteredLicensingErrorCode.EC_HTTPS_INVALID_METERING_ID] = UFB.B(53970);
            errorMessages[MeteredLicensingErrorCode.EC_INVALID_LICENSE] = UFB.B(54095);
            errorMessages[MeteredLicensingErrorCode.EC_NO_TRANSACTIONS] = UFB.B(54148);
            errorMessages[MeteredLicensingErrorCode.EC_LICENSE_EXPIRED] = UFB.B(54199);
            errorMessages[MeteredLicensingErrorCode.EC_INVALID_SIGNATURE] = UFB.B(54252);
        }
        /// <summary>
        /// By default, a fresh BDB serves as the web client factory.
        /// </summary>
        internal UCB() : this((RBB)new BDB())
        {
        }
        internal UCB(RBB webClientFactory)
        {
            MeteredFeatures = new SCB();
            WebClientFactory = webClientFactory;
            // Both events are handled, so cleanup runs on a normal process exit and also when only
            // the domain unloads.
            AppDomain.CurrentDomain.ProcessExit += new EventHandler(OnDomainExit);
            AppDomain.CurrentDomain.DomainUnload += new EventHandler(OnDomainExit);
        }
        internal QBB LicensingServiceConnector
        {
            get
            {
                return licensingServiceConnector;
            }
            set
            {
                licensingServiceConnector = value;
            }
        }
        internal SCB MeteredFeatures
        {
            get
            {
                return meteredFeatures;
            }
            set
            {
                meteredFeatures = value;
            }
        }
        internal TCB ConnectionInfo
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
        /// A locally set error takes precedence. When it is EC_OK, the connector's J is returned
        /// instead, so LicensingServiceConnector must already exist. Setting EC_OK brings back that
        /// fallback.
        /// </summary>
        internal MeteredLicensingErrorCode G
        {
            get
            {
                if (lastError == MeteredLicensingErrorCode.EC_OK)
                {
                    return LicensingServiceConnector.J;
                }
                else
                {
                    return lastError;
                }
            }
            set
            {
                lastError = value;
            }
        }
        /// <summary>
        /// Reads G, so it follows the same fallback to the connector's error; EC_OK maps to an
        /// empty string.
        /// </summary>
        internal string H
        {
            get
            {
                string result = String.Empty;
                MeteredLicensingErrorCode errorCode = G;
                if (errorMessages.ContainsKey(errorCode))
                {
                    result = errorMessages[errorCode];
                }
                return result;
            }
        }
        internal RBB WebClientFactory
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
        /// <summary>
        /// Each object is created only once. A later call with a different serviceInfo keeps the
        /// existing connection info and connector. Invalid info throws a NOT_LICENSED error.
        /// </summary>
        internal void I(string serviceInfo)
        {
            if (ConnectionInfo == null)
            {
                ConnectionInfo = new TCB(serviceInfo);
                if (ConnectionInfo.IsValid == false)
                {
                    ImGearException.ThrowError(ImGearErrorCodes.NOT_LICENSED, UFB.B(18356));
                }
            }
            if (LicensingServiceConnector == null)
            {
                LicensingServiceConnector = new VCB(ConnectionInfo, WebClientFactory);
            }
        }
        private void OnDomainExit(object sender, EventArgs e)
        {
            // Acts only when the event's sender is the current domain. The order matters: features
            // run V first, then pending web clients get up to 10 seconds, and then the feature set
            // is cleared.
            if ((object)AppDomain.CurrentDomain == sender)
            {
                Q();
                WebClientFactory.E(10000);
                MeteredFeatures.Clear();
            }
        }
        /// <summary>
        /// Succeeds only when O holds, the feature is loaded, and both X and W return true. Because
        /// &amp;&amp; short-circuits, W is not called when X fails. A failing feature copies its
        /// LastError into G, and a failed O sets EC_INVALID_SERVICE_INFO. A feature that is not
        /// loaded returns false without touching G.
        /// </summary>
        internal bool K(ImGearLicenseFeature licenseFeature)
        {
            bool result = O();
            if (result)
            {
                result = MeteredFeatures.D(licenseFeature);
                if (result)
                {
                    RCB feature = MeteredFeatures[licenseFeature];
                    result = feature.X() && feature.W();
                    if (result == false)
                    {
                        G = feature.LastError;
                    }
                }
            }
            else
            {
                G = MeteredLicensingErrorCode.EC_INVALID_SERVICE_INFO;
            }
            return result;
        }
        /// <summary>
        /// Checks only that the feature is loaded; unlike K, it makes no service or validity
        /// checks.
        /// </summary>
        internal bool L(ImGearLicenseFeature licenseFeature)
        {
            return MeteredFeatures.D(licenseFeature);
        }
        /// <summary>
        /// A single entry is taken as the metering id and paired with a fixed feature code. An even
        /// count above one is read as (id, code) pairs, so four entries give the pairs [0,1] and
        /// [2,3]. An empty array or an odd count above one sets EC_INVALID_LICENSE. TrimEnd(new
        /// char[1]) strips trailing '\0' characters from each decoded string.
        /// </summary>
        internal void M(byte[][] licenseData)
        {
            string str;
            string str2 = String.Empty;
            if (licenseData.Length == 1)
            {
                str = LBB.E(licenseData[0]).TrimEnd(new char[1]);
                str2 = UFB.B(52991);
                AddFeature(str, str2);
            }
            else if ((licenseData.Length > 1) && (licenseData.Length % 2) == 0)
            {
                for (int i = 0; i < (licenseData.Length / 2); i++)
                {
                    str = LBB.E(licenseData[i * 2]).TrimEnd(new char[1]);
                    str2 = LBB.E(licenseData[(i * 2) + 1]).TrimEnd(new char[1]);
                    AddFeature(str, str2);
                }
            }
            else
            {
                G = MeteredLicensingErrorCode.EC_INVALID_LICENSE;
            }
        }
        private void AddFeature(string meteringId, string featureCode)
        {
            ImGearLicenseFeature result = ImGearLicenseFeature.CORE;
            try
            {
                result = (ImGearLicenseFeature)int.Parse(featureCode);
            }
            catch (Exception)
            {
                return;
            }
            if (MeteredFeatures.D(result) == false)
            {
                RCB feature = new RCB(result, meteringId, LicensingServiceConnector);
                MeteredFeatures.Add(feature);
                feature.N();
            }
        }
        /// <summary>
        /// True only when connection info exists and is valid and at least one feature has been
        /// loaded.
        /// </summary>
        internal bool O()
        {
            if (ConnectionInfo != null)
            {
                if (ConnectionInfo.IsValid)
                {
                    return MeteredFeatures.Count > 0;
                }
            }
            return false;
        }
        /// <summary>
        /// Returns true in every case, whatever T returns and whether or not the feature is loaded.
        /// B defaults to 1 and is passed straight to T.
        /// </summary>
        internal bool P(ImGearLicenseFeature licenseFeature, int B = 1)
        {
            if (MeteredFeatures.D(licenseFeature))
            {
                RCB feature = MeteredFeatures[licenseFeature];
                bool flag = feature.T(B);
                return true;
            }
            return true;
        }
        internal void Q()
        {
            foreach(RCB feature in MeteredFeatures)
            {
                feature.V();
            }
        }
    }
}
