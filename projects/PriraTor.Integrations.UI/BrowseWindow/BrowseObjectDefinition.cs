using System.Threading;

namespace PriraTor.Integrations.UI.BrowseWindow
{
    /// <summary>
    /// A kind of object a browse window shows; definitions compare by reference, and each gets the next number as
    /// its Id.
    /// </summary>
    public class BrowseObjectDefinition : IBrowseObjectDefinition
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
