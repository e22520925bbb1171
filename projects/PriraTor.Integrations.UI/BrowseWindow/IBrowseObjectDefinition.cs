/*
 * Describes a browsable object type by a numeric id and a description text.
 */
namespace PriraTor.Integrations.UI.BrowseWindow
{
    public interface IBrowseObjectDefinition
    {
        int Id { get; }

        string Description { get; }
    }
}
