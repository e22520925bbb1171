/*
 * Accepts a whole list of user error messages in one call.
 */
namespace PriraTor.Integrations.Connectors.Client;

public interface IAppendUserErrorMessages
{
    void AppendAll(IReadOnlyList<string> messages);
}
