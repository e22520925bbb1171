/*
 * Immutable value pairing a server address with a user identifier.
 */
namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Client;

public record ConnectionInfo(Uri ServerUrl, string UserId);
