using System.Collections.Generic;

namespace PriraTor.Connectors.MelriDex.Library
{
    /// <summary>
    /// A document importance level; the id is the value the server keeps.
    /// </summary>
    public class Importance
    {
        public Importance(int id, string name)
        {
            Id = id;
            Name = name;
        }

        public int Id { get; }

        public string Name { get; }

        public static IEnumerable<Importance> GetAll()
        {
            return new[] { new Importance(0, "Low"), new Importance(1, "Normal"), new Importance(2, "High"), new Importance(3, "Vital") };
        }
    }
}
