/*
 * Pairs an ActionProviderResult with an optional error message, built through static factories.
 */
namespace PriraTor.Connectors.Sdk.Client.Actions.Import;

/// <summary>The result of ImportDocumentsAsync.</summary>
public class ImportedDocumentsResult
{
    public ActionProviderResult Result { get; set; }

    public string ErrorMessage { get; set; }

    public static ImportedDocumentsResult Accept() => new() { Result = ActionProviderResult.Accept };

    public static ImportedDocumentsResult Cancel() => new() { Result = ActionProviderResult.Cancel };

    public static ImportedDocumentsResult Error(string message) => new() { Result = ActionProviderResult.Error, ErrorMessage = message };

    /// <summary>
    /// message defaults to null, so an unauthorised result may carry no text; Accept and Cancel
    /// never set one.
    /// </summary>
    public static ImportedDocumentsResult Unauthorised(string message = null) => new() { Result = ActionProviderResult.Unauthorised, ErrorMessage = message };
}
