/*
 * Immutable name-and-path pair for one search hit, set once through the constructor.
 */
namespace DorsaRix.Interfaces.Classes
{
    public class SearchResult
    {
        public string Name { get; }

        public string Path { get; }

        public SearchResult(string name, string path)
        {
            Name = name;
            Path = path;
        }
    }
}
