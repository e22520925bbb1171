namespace LivelinkECM.Interfaces
{
    /// <summary>
    /// Values of one attribute: typed values, or for a set one RowValue a row.
    /// </summary>
    public class AttributeValue
    {
        public string Name;
        public AttributeTypes Type;
        public object[] Values;
    }
}
