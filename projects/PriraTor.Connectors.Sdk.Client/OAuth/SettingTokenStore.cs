#if NETFRAMEWORK
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Core;

namespace PriraTor.Connectors.Sdk.OAuth;

/// <summary>Keeps the token, serialised, in a connection setting.</summary>
public class SettingTokenStore : ITokenStore
{
    readonly IContext _context;
    readonly ISetting _tokenSetting;

    public SettingTokenStore(IContext context, ISetting token_setting)
    {
        _context = context;
        _tokenSetting = token_setting;
    }

    public Token Token
    {
        get => string.IsNullOrEmpty(_tokenSetting?.Value) ? null : TokenSerializer.Deserialize(_tokenSetting.Value);
        set
        {
            _context.LogDebugMessage(LogLevel.Debug, value == null ? "Clearing the stored token" : "Storing the token in the setting");
            _tokenSetting.Value = value == null ? string.Empty : TokenSerializer.Serialize(value);
        }
    }
}
#endif
