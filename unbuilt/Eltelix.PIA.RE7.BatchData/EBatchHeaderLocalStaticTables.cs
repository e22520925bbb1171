/*
 * Numbers two local static tables: LocalStaticTableBasedOnOption is 1 and
 * LocalStaticTableBatchFocus is 2.
 */
using System;
using System.Runtime.InteropServices;

namespace Eltelix.PIA.RE7.BatchData
{
    [Guid("1CED8617-4D14-11D4-80B5-00B0D0119B1C")]
    public enum EBatchHeaderLocalStaticTables
    {
        LocalStaticTableBasedOnOption = 1,
        LocalStaticTableBatchFocus
    }
}
