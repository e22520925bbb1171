namespace LivelinkECM.Interfaces.Classes
{
    /// <summary>
    /// An attribute definition. Values holds the default values (an array of the attribute's type), or
    /// for a set one RowInfo whose attributes are the set's children.
    /// </summary>
    public class AttributeInfo
    {
        public string DisplayName;
        public AttributeTypes Type;
        public bool Required;
        public int MinValues;
        public int MaxValues;
        public object Values;
        public object ValidValues;
        public bool ShowTime;
        public int Columns;
        public int Rows;
        public int DisplayLength;
        public int Length;
        public bool AllowGroups;
    }
}
