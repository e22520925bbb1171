using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace PriraTor.Connectors.SharePoint2013.Library
{
    /// <summary>
    /// A node collection the browse calls fill while a picker watches it.
    /// </summary>
    public class SPObservableCollection<T> : ObservableCollection<T>
    {
        public void AddRange(IEnumerable<T> items)
        {
            foreach (var item in items)
                Add(item);
        }
    }
}
