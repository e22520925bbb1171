using System;
using Grpc.Core;
using PriraTor.ConnectorHost.Shared.ApplicationServices;
using PriraTor.ConnectorHost.Shared.ApplicationServices.Contracts;
using PriraTor.Connectors.Sdk;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Common;
using ProtoBuf.Grpc.Client;

namespace PriraTor.ConnectorHost;

/// <summary>
/// The application's services the hosted connector uses, reached through the runtime's callback port: the document
/// combiner and local settings (the connector's services, and the document tools of a request's context), and
/// placeholder replacement for a request in flight.
/// </summary>
internal sealed class ApplicationCallbacks : IDocumentCombiner, ILocalSettingsStore, Connectors.Sdk.Core.IDocumentToolsBase
{
    private readonly IDocumentCombinerService _documentCombiner;
    private readonly ILocalSettingService _localSettings;
    private readonly IReplacePlaceholderService _placeholders;

    public ApplicationCallbacks(CallInvoker call_invoker)
    {
        _documentCombiner = call_invoker.CreateGrpcService<IDocumentCombinerService>();
        _localSettings = call_invoker.CreateGrpcService<ILocalSettingService>();
        _placeholders = call_invoker.CreateGrpcService<IReplacePlaceholderService>();
    }

    public bool MergeDocuments(string source_file, string target_file, Connectors.Sdk.MergeActions merge_action)
    {
        var action = merge_action == Connectors.Sdk.MergeActions.ReplaceTargetWithSource ? Shared.ApplicationServices.Contracts.MergeActions.ReplaceTargetWithSource : Shared.ApplicationServices.Contracts.MergeActions.MergeFiles;
        return Value(_documentCombiner.MergeDocuments(new MergeDocumentsRequest { SourceFile = source_file, TargetFile = target_file, MergeAction = action }));
    }

    bool Connectors.Sdk.Core.IDocumentToolsBase.MergeDocuments(string file_path, string existing_document_path, Connectors.Sdk.Core.MergeActions action) =>
        MergeDocuments(file_path, existing_document_path, (Connectors.Sdk.MergeActions)action);

    public string ExtensionToMimeType(string extension) => MimeUtil.GetMimeTypeFromExtension(extension);

    public string Get(string key) => Value(_localSettings.Get(new GetLocalSettingRequest { Key = key }));

    public void Set(string key, string value) => Value(_localSettings.Set(new SetLocalSettingRequest { Key = key, Value = value }));

    /// <summary>Works only while the request of that context is in flight (the runtime keeps its context until then).</summary>
    public string ReplacePlaceholders(Guid context_id, string text, bool include_secure_placeholders)
    {
        return Value(_placeholders.ReplacePlaceholders(new ReplacePlaceholdersRequest { ContextId = context_id, InputText = text, IncludeSecurePlaceholders = include_secure_placeholders }));
    }

    private static T Value<T>(Result<T> result) => result.IsFailed ? throw new Exception(result.ErrorInfo.Message) : result.Value;
}
