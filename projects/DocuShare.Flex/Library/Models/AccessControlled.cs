namespace PriraTor.Connectors.DocuShare.Flex.Library.Models
{
    /// <summary>
    /// The AccessControlled mixin of an object; none of its properties is read.
    /// </summary>
    public class AccessControlled
    {
    }
}
