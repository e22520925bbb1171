/*
 * Reports that no scanner batch with the given name was found, keeping the name in BatchName.
 */
using System;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Ralrotro.Exceptions
{
    internal class ScannerBatchNotFoundException : Exception
    {
        public string BatchName { get; }

        public ScannerBatchNotFoundException(string batch_name) : base("Could not find scanner batch '" + batch_name + "'")
        {
            this.BatchName = batch_name;
        }
    }
}
