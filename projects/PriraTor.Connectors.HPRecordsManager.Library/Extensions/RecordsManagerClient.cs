/*
 * Decides whether a classification may be used when creating a record of a given type, and
 * declares an otherwise empty partial piece of the records manager client. On databases reporting
 * SDK version 92 or later, the check walks the classification's list of record types; older
 * databases expose a single type, which is compared instead. Types are matched by Uri, and a null
 * record type is always rejected.
 */
using Logging;
using Interop.TRIMSDK;
using Interop.TRIMSDK51;
using PriraTor.Connectors.HPRecordsManager.Library.Extensions;
using PriraTor.Connectors.HPRecordsManager.Library.Fields;
using PriraTor.Connectors.HPRecordsManager.Library.Models;
using PriraTor.Connectors.Sdk.Common.Helpers;
using PriraTor.Connectors.Sdk.Common.LibraryExport;
using PriraTor.Connectors.Sdk.Common.Lookups;
using PriraTor.Connectors.Sdk.Common.Models;
using PriraTor.Connectors.Sdk.Common.Results;
using System;
using System.Windows.Forms;
using Interop.TRIMSDK92;

namespace PriraTor.Connectors.HPRecordsManager.Library.Extensions
{
    internal static class ClassificationExtensions
    {
        public static bool CanUseForRecordCreationOfType(this Interop.TRIMSDK.Classification classification, Interop.TRIMSDK.RecordType record_type, Logging_Class log)
        {
            if (record_type == null)
            {
                return false;
            }

            // From version 92 on, a classification can hold several types, and these are reachable
            // only through the TRIMSDK92 interface, hence the cast.
            if (classification.Database.SdkVersion >= 92)
            {
                var tkc = (Interop.TRIMSDK92.Classification)classification;

                var o = tkc.PlnOnlyRecordTypes;
                // An empty list falls through to false.
                for (int i = 0; i < o.Count; i++)
                {
                    if (o.Item(i).RecordType.Uri == record_type.Uri)
                    {
                        return true;
                    }
                }
            }
            else
            {
                // Pre 9.2.0
                if (classification.OnlyRecordType != null && classification.OnlyRecordType.Uri == record_type.Uri)
                {
                    return true;
                }
            }
            return false;
        }
    }
}

namespace PriraTor.Connectors.HPRecordsManager.Library
{
    public partial class RecordsManagerClient : IRecordsManagerClient, IDisposable
    {
    }
}
