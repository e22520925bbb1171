/*
 * Data holders for keywords: Keyword copies a name and id from an API keyword, and KeywordValue
 * requests a keyword by id or by name.
 */
namespace ThereforePlugin.Therefore
{
    public class Keyword
    {
        public Keyword(global::Therefore.API.ITheKeyword keyword)
        {
            Name = keyword.Name;
            Id = keyword.ID;
        }

        public string Name { get; set; }
        public int Id { get; set; }

        /// <summary>
        /// Formats as the name followed by the id in brackets, e.g. "Red [12]".
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0} [{1}]", Name, Id);
        }
    }

    internal class KeywordValue
    {
        public KeywordValue(int id, string name, bool auto_create)
        {
            Id = id;
            Name = name;
            AutoCreate = auto_create;
        }

        public int Id { get; set; }
        public string Name { get; set; }
        public bool AutoCreate { get; set; }
    }
}
