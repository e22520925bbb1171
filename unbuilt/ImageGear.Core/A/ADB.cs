/*
 * Event data for one finished license request. It carries whether the request succeeded, the
 * metering id it was for, and the license information, which VCB passes as null when the request,
 * parsing or validation failed. All three values are set once in the constructor because the
 * setters are private.
 */
using System;

namespace A
{
    internal sealed class ADB : EventArgs
    {
        private bool successful;
        private string meteringId;
        private IBB licenseInfo;
        public ADB(bool successful, string meteringId, IBB licenseInfo)
        {
            Successful = successful;
            LicenseInfo = licenseInfo;
            MeteringId = meteringId;
        }
        public bool Successful
        {
            get
            {
                return this.successful;
            }
            private set
            {
                this.successful = value;
            }
        }
        public string MeteringId
        {
            get
            {
                return meteringId;
            }
            private set
            {
                meteringId = value;
            }
        }
        public IBB LicenseInfo
        {
            get
            {
                return licenseInfo;
            }
            private set
            {
                licenseInfo = value;
            }
        }
    }
}
