/*
 * One search hit: an item's name and path as read from a result page.
 */
namespace PriraTor.Connectors.MelriDex.Library
{
    public class SearchResult
    {
        public SearchResult(string name, string path)
        {
            Name = name;
            Path = path;
        }

        public string Name { get; }

        public string Path { get; }
    }
}
