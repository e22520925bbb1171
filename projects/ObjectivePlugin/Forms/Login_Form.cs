using PriraTor.PluginUtils.Common;

namespace ObjectivePlugin.Forms
{
    /// <summary>
    /// The plugins' shared login form, under the name the connection calls it by.
    /// </summary>
    internal class Login_Form : PriraTor.PluginUtils.Common.Login_Form
    {
        private Login_Form(PluginSettings settings, PluginLogger logger) : base(settings, logger)
        {
        }
    }
}
