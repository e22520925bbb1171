namespace PriraTor.Configuration.Models;

/// <summary>
/// The PDF handling rules of a route.
/// </summary>
public class PdfRouteActions : PdfHandlingRules
{
}
