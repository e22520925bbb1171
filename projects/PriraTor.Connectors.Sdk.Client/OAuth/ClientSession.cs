#if NETFRAMEWORK
using System.Threading.Tasks;
using PriraTor.Connectors.Sdk.Client;

namespace PriraTor.Connectors.Sdk.OAuth;

/// <summary>A client's OAuth session: when the token can be neither used nor refreshed the user signs in.</summary>
public class ClientSession : SessionBase
{
    readonly IContext _context;
    readonly SafeWindowHandle _ownerWindow;
    readonly ISetting _formPosition;

    public ClientSession(IContext context, OAuthClient client, ITokenStore token_store, IAuthorizationProvider provider, SafeWindowHandle owner_window = null, ISetting form_position = null)
        : base(context, client, token_store, provider)
    {
        _context = context;
        _ownerWindow = owner_window;
        _formPosition = form_position;
    }

    protected override Task<Token> AcquireTokenAsync()
    {
        return OAuthUtil.ShowLoginWindowAndGetAccessTokenAsync(_context, Client, AuthorisationProvider, _ownerWindow, _formPosition);
    }
}
#endif
