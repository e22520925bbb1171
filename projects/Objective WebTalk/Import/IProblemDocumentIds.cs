namespace PriraTor.Connectors.ObjectiveWebTalk.Import
{
    /// <summary>Ids of documents whose import failed, skipped by later runs.</summary>
    public interface IProblemDocumentIds
    {
        int Count { get; }
        void Add(string document_id);
        bool Contains(string document_id);
    }
}
