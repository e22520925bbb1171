namespace PriraTor.Connectors.DocuShare.Flex.Library.Models
{
    /// <summary>
    /// The BaseProps mixin of an object; none of its properties is read.
    /// </summary>
    public class BaseProps
    {
    }
}
