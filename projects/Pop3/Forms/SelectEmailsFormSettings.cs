/*
 * Settings bag for the email selection form: splitter position, sort column and direction, column
 * widths and window position.
 */
using PriraTor.Connectors.Sdk.Client.Tools;
using PriraTor.Connectors.Sdk.Configuration;

namespace Pop3Connector.Forms
{
    public class SelectEmailsFormSettings
    {
        public int SplitterDistance { get; set; }
        public int SortColumn { get; set; }
        public bool SortAscending { get; set; }
        public int[] ColumnWidths { get; set; }
        public WindowPosition FormPosition { get; set; }
    }
}
