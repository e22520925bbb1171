/*
 * Declares the routing output action; its OutputDocument has the job output signature, so one
 * class can implement both with one method.
 */
using PriraTor.Connectors.Sdk.Core;

namespace PriraTor.Connectors.Sdk.Client.Actions;

/// <summary>Outputs a routed document to the repository.</summary>
public interface IRoutingOutputDocument : IActionProvider
{
    ActionResult OutputDocument(IContext context, ISettings connection_settings, ISettings output_settings, string document_path, IDocumentReferenceCollection document_references, IDocumentInfo document_info);
}
