namespace PriraTor.Primitives.Extensions;

public static class StringExtensions
{
    private static readonly string[] LineBreaks = { "\r\n", "\r", "\n" };

    /// <summary>Splits text at each line break (CR LF, CR or LF); null gives no lines.</summary>
    public static List<string> SplitLines(this string text)
    {
        return text == null ? new List<string>() : text.Split(LineBreaks, StringSplitOptions.None).ToList();
    }

    /// <summary>True when the text contains any of the values, compared as given; null text contains none.</summary>
    public static bool ContainsAny(this string text, IEnumerable<string> values, StringComparison comparison)
    {
        return text != null && values.Any(value => !string.IsNullOrEmpty(value) && text.IndexOf(value, comparison) >= 0);
    }
}
