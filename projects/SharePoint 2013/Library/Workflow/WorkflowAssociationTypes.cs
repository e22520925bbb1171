/*
 * Whether a workflow association belongs to a list or a content type.
 */
namespace PriraTor.Connectors.SharePoint2013.Library.Workflow
{
    public enum WorkflowAssociationTypes
    {
        List,
        ContentType
    }
}
