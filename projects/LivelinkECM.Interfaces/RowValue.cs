namespace LivelinkECM.Interfaces
{
    /// <summary>
    /// One row of an attribute set.
    /// </summary>
    public class RowValue
    {
        public AttributeValue[] Attributes;
    }
}
