
/*
 * Scanner batches by id, or every batch matching a name.
 */
namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Ralrotro.Repositories
{
    internal interface IScannerBatchRepository
    {
        Task<ScannerBatch> GetById(string id);
        Task<IReadOnlyList<ScannerBatch>> FindByName(string name);
    }
}
