namespace PriraTor.Configuration.Models;

/// <summary>
/// Which pages of a document are discarded.
/// </summary>
public class DiscardPagesOptions
{
    public DiscardPagesType DiscardType { get; set; }
    public int PagesToDiscard { get; set; }
}
