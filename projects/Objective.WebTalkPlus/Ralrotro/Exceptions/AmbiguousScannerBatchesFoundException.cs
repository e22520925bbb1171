/*
 * Signals that a scanner batch name matched more than one object, keeping the searched name for
 * callers to report.
 */
using System;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Ralrotro.Exceptions
{
    internal class AmbiguousScannerBatchesFoundException : Exception
    {
        public string ScannerBatchName { get; }

        public AmbiguousScannerBatchesFoundException(string name) : base("Found ambiguous matches for scanner batch '" + name + "'")
        {
            this.ScannerBatchName = name;
        }
    }
}
