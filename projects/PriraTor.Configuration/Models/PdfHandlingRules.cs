namespace PriraTor.Configuration.Models;

/// <summary>
/// What to do with a PDF in each case.
/// </summary>
public class PdfHandlingRules
{
    public string RuleWhenRequiresOcr { get; set; } = string.Empty;
    public string RuleWhenAlreadyHasText { get; set; } = string.Empty;
    public string RuleWhenPasswordProtected { get; set; } = string.Empty;
    public string RuleWhenHasError { get; set; } = string.Empty;
}
