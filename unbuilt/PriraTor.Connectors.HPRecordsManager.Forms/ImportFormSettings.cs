/*
 * A plain settings holder with no logic or defaults; each property stays null until a caller
 * assigns it.
 */
using PriraTor.Connectors.Sdk.Client;
using System.Collections.Generic;

namespace PriraTor.Connectors.HPRecordsManager.Forms
{
    internal class ImportFormSettings
    {
        /// <summary>
        /// Position Setting
        /// </summary>
        public ISetting PositionSetting { get; set; }
        public IEnumerable<string> ImportFileTypes { get; set; }
        public IEnumerable<string> PreviousRecordNumbers { get; set; }
    }
}
