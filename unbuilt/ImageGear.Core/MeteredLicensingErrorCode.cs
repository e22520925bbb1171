namespace ImageGear.Core
{
    /// <summary>
    /// Result codes that IMeteredLicense.LastError reports.
    /// </summary>
    internal enum MeteredLicensingErrorCode
    {
        /// <summary>
        /// EC_OK (0) means success, and every other member is a specific failure.
        /// </summary>
        EC_OK = 0,
        EC_ULF_ERROR = 1,
        EC_GENERIC_ERROR = 2,
        /// <summary>
        /// The members from 3 to 11 cover failures of HTTPS license requests and usage reports.
        /// </summary>
        EC_GENERIC_HTTPS_ERROR = 3,
        EC_INVALID_SERVICE_INFO = 4,
        EC_HTTPS_LICENSE_REQUEST_FAILED = 5,
        EC_HTTPS_LICENSE_REQUEST_STATUS = 6,
        EC_HTTPS_USAGE_REPORT_FAILED = 7,
        EC_HTTPS_USAGE_REPORT_STATUS = 8,
        EC_HTTPS_UNKNOWN_HOST = 9,
        EC_HTTPS_CERT_VERIFY_FAILED = 10,
        EC_HTTPS_INVALID_METERING_ID = 11,
        EC_INVALID_LICENSE = 12,
        EC_NO_TRANSACTIONS = 13,
        EC_LICENSE_EXPIRED = 14,
        EC_INVALID_SIGNATURE = 15
    }
}
