
namespace PriraTor.Connectors.ObjectiveWebTalkPlus.UI.Forms.Settings
{
    public enum DocumentTypeBrowseModes
    {
        DocumentTypes,
        CatalogueTypes,
        Fields
    }
}
