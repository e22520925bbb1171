using System;

namespace ObjectivePlugin.RalroTro.Exceptions
{
    /// <summary>
    /// A scanner batch that is missing, ambiguous or hidden from the user.
    /// </summary>
    public class ScannerBatchNotFound : Exception
    {
        public ScannerBatchNotFound(string batch_name, string reason)
            : base(string.Format("Scanner batch '{0}' not found: {1}", batch_name, reason))
        {
        }
    }
}
