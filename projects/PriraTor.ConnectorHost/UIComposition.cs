using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.UI;
using PriraTor.Integrations.UI;
using PriraTor.Integrations.UI.BrowseWindow;

namespace PriraTor.ConnectorHost;

/// <summary>
/// The host's UI composition: the shared UI services a connector takes with AddSharedUI, added once per process. The
/// Windows Forms FormTools is made at once; the WPF services of PriraTor.Integrations.UI only when a connector asks for
/// one (WPF does not run under Mono).
/// </summary>
internal static class UIComposition
{
    public static void AddSharedUIServices(ILogger logger)
    {
        var services = SharedUIServiceCollectionExtensions.SharedUIServices;
        lock (services)
        {
            if (services.Count > 0)
                return;
            var dialogs = DialogFilter.User | DialogFilter.Normal;
            services.Add(ServiceDescriptor.Singleton<IFormTools>(new FormTools(dialogs)));
            services.Add(ServiceDescriptor.Singleton<IWindowManager>(_ => new WindowManager(logger, dialogs)));
            services.Add(ServiceDescriptor.Singleton<IBrowseWindowService>(provider => new BrowseWindowService(logger, provider.GetRequiredService<IWindowManager>())));
            services.Add(ServiceDescriptor.Singleton<IOAuthLoginWindowService>(provider =>
                new OAuthLoginWindowService(logger, provider.GetRequiredService<IWindowManager>(), provider.GetService<IWebView2EnvironmentFactory>())));
            services.Add(ServiceDescriptor.Singleton<IWaitDialogService>(provider => new WaitDialogService(logger, provider.GetRequiredService<IWindowManager>())));
        }
    }
}
