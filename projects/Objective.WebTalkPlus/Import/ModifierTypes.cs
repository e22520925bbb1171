
/*
 * When a modifier runs: before or after the search.
 */
namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Import
{
    public enum ModifierTypes
    {
        BeforeSearch,
        AfterSearch
    }
}
