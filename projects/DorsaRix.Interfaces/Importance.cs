/*
 * Fixed list of four importance levels, ids 0 to 3 from Low to Vital; GetAll builds a new array on
 * each call, so callers get fresh instances each time.
 */
using System.Collections.Generic;

namespace DorsaRix.Interfaces
{
    public class Importance
    {
        public int Id { get; }

        public string Name { get; }

        public Importance(int id, string name)
        {
            Id = id;
            Name = name;
        }

        public static IEnumerable<Importance> GetAll()
        {
            return new Importance[] {
                                        new Importance(0, "Low"),
                                        new Importance(1, "Normal"),
                                        new Importance(2, "High"),
                                        new Importance(3, "Vital"),
                                    };
        }
    }
}
