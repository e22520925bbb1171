using System.Threading.Tasks;
using Microsoft.Web.WebView2.Core;

namespace PriraTor.Integrations.UI
{
    /// <summary>
    /// Creates the WebView2 environment (runtime and user data folder) the sign-in window browses in.
    /// </summary>
    public interface IWebView2EnvironmentFactory
    {
        Task<CoreWebView2Environment> CreateAsync();
    }
}
