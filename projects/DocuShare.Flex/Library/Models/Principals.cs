namespace PriraTor.Connectors.DocuShare.Flex.Library.Models
{
    /// <summary>
    /// The Principals mixin of an object; none of its properties is read.
    /// </summary>
    public class Principals
    {
    }
}
