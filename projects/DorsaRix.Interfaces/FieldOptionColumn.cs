/*
 * Holds one column name, set once by the constructor and read-only afterwards; the constructor
 * stores it unchecked, so null or empty names are accepted.
 */
namespace DorsaRix.Interfaces
{
    public class FieldOptionColumn
    {
        public FieldOptionColumn(string name)
        {
            Name = name;
        }
        public string Name { get; }
    }
}
