/*
 * Declares one batch split rule, BatchSPLIT_RUL_AMOUNT_LTE_GIFT_AMOUNT, with value 1.
 */
using System;
using System.Runtime.InteropServices;

namespace Eltelix.PIA.RE7.BatchData
{
    [Guid("1CED8600-4D14-11D4-80B5-00B0D0119B1C")]
    public enum EBatchSplitRules
    {
        BatchSPLIT_RUL_AMOUNT_LTE_GIFT_AMOUNT = 1
    }
}
