
namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Import
{
    /// <summary>The ids of documents whose import failed, kept so they are not tried again.</summary>
    public interface IProblemDocumentIds
    {
        void Add(string document_id);
        bool Contains(string document_id);
    int Count { get; }
    }
}
