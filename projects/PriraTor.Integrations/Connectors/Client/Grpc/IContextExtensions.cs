using PriraTor.Connectors.Sdk.Client;

namespace PriraTor.Integrations.Connectors.Client.Grpc;

/// <summary>
/// Extensions for the <see cref="IContext"/> type.
/// </summary>
internal static class IContextExtensions
{
    /// <summary>
    /// Appends the specified user error messages to the context.
    /// </summary>
    /// <param name="context">The context.</param>
    /// <param name="user_error_messages">The user error messages.</param>
    public static void AppendUserErrorMessages(this IContext context, IReadOnlyList<string> user_error_messages)
    {
        // Contexts that do not implement IAppendUserErrorMessages silently drop the messages, and
        // no exception is raised.
        if (context is IAppendUserErrorMessages append)
        {
            append.AppendAll(user_error_messages);
        }
    }
}
