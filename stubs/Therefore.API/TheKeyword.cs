// Stands in for TheKeyword, ITheKeyword and TheKeywordDictionary of the Therefore.API COM interop (TheAPI.dll).
// Loading and saving a keyword dictionary is the Therefore client's work; without the client it fails as an
// unregistered COM class does.
using System.Collections;
using System.Collections.Generic;

namespace Therefore.API
{
    public interface ITheKeyword
    {
        string Name { get; }
        int ID { get; }
    }

    public class TheKeyword : ITheKeyword
    {
        public string Name { get; set; }
        /// <summary>0 until the dictionary holding the keyword is saved.</summary>
        public int ID { get; }
        public bool Deactivated { get; }
    }

    public class TheKeywordDictionary : IEnumerable
    {
        private readonly List<TheKeyword> _keywords = new List<TheKeyword>();

        public void LoadByTypeNo(int type_no, TheServer server) => throw TheServer.NoClient();

        public void SaveChanges(TheServer server) => throw TheServer.NoClient();

        public void Add(TheKeyword keyword) => _keywords.Add(keyword);

        public IEnumerator GetEnumerator() => _keywords.GetEnumerator();
    }
}
