/*
 * The workspace GetWorkspacesInfo reads: enterprise, personal or categories, in two naming styles
 * sharing values.
 */
namespace LivelinkECM.Interfaces
{
    public enum WorkspaceTypes
    {
        EnterpriseWorkspace, ENTERPRISEWS = EnterpriseWorkspace,
        PersonalWorkspace, PERSONALWS = PersonalWorkspace,
        CategoryWorkspace, CATEGORIESWS = CategoryWorkspace
    }
}
