using System.Threading;

namespace PriraTor.Connectors.Sdk.UI.Shared.Common
{
    /// <summary>
    /// A kind of object a browse window shows (root, folder, document...); definitions compare by reference, so each
    /// kind is one static instance, and each gets the next number as its Id.
    /// </summary>
    public class BrowseObjectDefinition
    {
        private static int _lastId;

        public BrowseObjectDefinition(string description)
        {
            Id = Interlocked.Increment(ref _lastId);
            Description = description;
        }

        public int Id { get; }

        public string Description { get; }
    }
}
