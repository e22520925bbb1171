/*
 * A named column of a field's option table; FieldOption stores its values keyed by this column
 * object.
 */
namespace PriraTor.Connectors.MelriDex.Library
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
