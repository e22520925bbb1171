using System.Collections;

namespace Interop.DOCSObjectsV5
{
    /// <summary>
    /// A profile's columns, by name or index.
    /// </summary>
    public interface Columns : IEnumerable
    {
        IColumn this[object vIndex] { get; }

        int Count { get; }

        void SetColumnDefaults();
    }
}
