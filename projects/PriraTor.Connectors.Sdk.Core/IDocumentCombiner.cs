namespace PriraTor.Connectors.Sdk;

/// <summary>Host service that merges a source document into a target document (the result is written to the target).</summary>
public interface IDocumentCombiner
{
    bool MergeDocuments(string source_file, string target_file, MergeActions merge_action);
}
