
/*
 * Document types by id, or every type matching a name.
 */
namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Ralrotro.Repositories
{
    internal interface IDocumentTypeRepository
    {
        Task<DocumentType> GetById(string id);
        Task<IReadOnlyList<DocumentType>> FindByName(string name);
    }
}
