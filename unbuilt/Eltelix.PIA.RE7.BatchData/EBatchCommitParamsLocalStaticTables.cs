/*
 * Numbers seven local static tables for commit parameters from 1 to 7, ending with
 * localstaticnumReceiptNumberOptions at 7.
 */
using System;
using System.Runtime.InteropServices;

namespace Eltelix.PIA.RE7.BatchData
{
    [Guid("AEB08844-B20E-413F-9876-006B4B65F772")]
    public enum EBatchCommitParamsLocalStaticTables
    {
        localstaticnumReportTypes = 1,
        localstaticnumReportStyles,
        localstaticnumOverpaymentOptions,
        localstaticnumAuthorizationOptions,
        localstaticnumGiftDateOptions,
        localstaticnumPostDateOptions,
        localstaticnumReceiptNumberOptions
    }
}
