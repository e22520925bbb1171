/*
 * Reads and writes go straight to the SessionData given at construction, so every store or holder
 * sharing that object sees the same token.
 */
using PriraTor.Connectors.Sdk.Core;

namespace PriraTor.Connectors.Sdk.OAuth;

/// <summary>Keeps the token in the connector's SessionData, for the life of the process.</summary>
public class MemoryTokenStore : ITokenStore
{
    readonly IContextBase _context;

    readonly SessionData _sessionData;

    public MemoryTokenStore(IContextBase context, SessionData session_data)
    {
        _context = context;
        _sessionData = session_data;
    }

    public Token Token
    {
        get => _sessionData.Token;
        set
        {
            // Logs only whether a token is stored or cleared, never its values.
            _context.LogDebugMessage(LogLevel.Debug, value == null ? "Clearing the stored token" : "Storing the token in memory");
            _sessionData.Token = value;
        }
    }
}
