/*
 * Pairs with DiscardPagesOptions.PagesToDiscard; FirstNPages, value 0, is the default.
 */
namespace PriraTor.Configuration.Models;

public enum DiscardPagesType
{
    FirstNPages,
    LastNPages
}
