namespace PriraTor.Drawing;

public static class StandardPaperSizes
{
    /// <summary>
    /// The paper size named by text such as "A4" or "PaperSize.Letter", ignoring case; Custom when
    /// the name is not a standard size.
    /// </summary>
    public static PaperSizes GetPaperSizeFromName(string name)
    {
        var text = (name ?? string.Empty).Trim();
        var dot = text.LastIndexOf('.');
        if (dot >= 0)
            text = text.Substring(dot + 1);

        return Enum.TryParse(text, true, out PaperSizes paper_size) && Enum.IsDefined(typeof(PaperSizes), paper_size) && !int.TryParse(text, out _)
            ? paper_size
            : PaperSizes.Custom;
    }
}
