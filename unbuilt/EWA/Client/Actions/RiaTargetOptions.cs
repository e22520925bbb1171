/*
 * Destination for an upload; ResolveRiaTargetAsync may fill QueueId from QueueByName before
 * building a Target.
 */
using System;

namespace PriraTor.Connectors.Ewa.Client.Actions
{
    internal class RiaTargetOptions
    {
        public string PageId { get; set; }
        public Guid? QueueId { get; set; }
        public Guid? QueueTypeId { get; set; }
        public string QueueByName { get; set; }
        public Guid? StageId { get; set; }
        public Guid? ItemId { get; set; }
    }
}
