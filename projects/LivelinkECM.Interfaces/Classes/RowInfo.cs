namespace LivelinkECM.Interfaces.Classes
{
    /// <summary>
    /// One row of an attribute set definition.
    /// </summary>
    public class RowInfo
    {
        public AttributeInfo[] Attributes;
    }
}
