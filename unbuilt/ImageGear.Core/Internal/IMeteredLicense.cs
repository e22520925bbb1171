/*
 * Per-id license handling: get a license or release it, and consume counts from it. Usage can be
 * reported, and events signal updates.
 */
using System;
using ImageGear.Core;

namespace ImageGear.Internal {
    internal interface IMeteredLicense {
        MeteredLicensingErrorCode LastError { get; }
        event EventHandler<ZCB> LicenseUpdated;
        event EventHandler<ADB> UsageReported;
        IBB GetLicense(string id);
        void Release(string id);
        /// <summary>
        /// TryConsume reports success as a bool. Consume returns nothing, and LastError holds the
        /// resulting code.
        /// </summary>
        bool TryConsume(string id, int count);
        void Consume(string id, int count);
        void ReportUsage();
    }
}
