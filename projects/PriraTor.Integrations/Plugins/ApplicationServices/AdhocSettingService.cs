/*
 * Reads and writes ad hoc settings through the current plugin context, choosing the global or
 * local store from the request. Both methods fetch the context from the accessor on each call,
 * turn a null default or new value into an empty string, and pass the encryption and path flags
 * through unchanged. Any exception is logged as a warning and handed back as the Result instead of
 * being thrown, including the one raised for an unrecognised store value.
 */
using System.Diagnostics;
using PriraTor.PluginHost.Shared.ApplicationServices;
using PriraTor.PluginHost.Shared.ApplicationServices.Contracts;
using Microsoft.Extensions.Logging;

namespace PriraTor.Integrations.Plugins.ApplicationServices;

internal sealed class AdhocSettingService : IAdhocSettingService
{
    private readonly IPluginContextAccessor _pluginContextAccessor;
    private readonly ILogger _logger;

    public AdhocSettingService(IPluginContextAccessor plugin_context_accessor, ILogger logger)
    {
        _pluginContextAccessor = plugin_context_accessor;
        _logger = logger;
    }

    public Result<string> GetSetting(GetAdhocSettingRequest request)
    {
        try
        {
            // The context is read per call, not kept from the constructor, so each request uses
            // whatever context the accessor holds at that moment.
            var ctx = _pluginContextAccessor.PluginContext;
            var value = request.Store switch
            {
                AdhocSettingStores.Global => ctx.GetGlobalAdhocSetting(
                    request.Name, request.DefaultValue ?? string.Empty, request.IsEncrypted, request.IsPath),
                AdhocSettingStores.Local => ctx.GetLocalAdhocSetting(request.Name, request.DefaultValue ?? string.Empty,
                                                request.IsEncrypted, request.IsPath),
                _ => throw new UnreachableException()
            };
            return value;
        }
        catch (Exception ex)
        {
            _logger.LogWarning("Get adhoc setting failed. Ex={ex}", ex);
            return ex;
        }
    }

    public Result<bool> SetSetting(SetAdhocSettingRequest request)
    {
        try
        {
            var ctx = _pluginContextAccessor.PluginContext;
            switch (request.Store)
            {
                case AdhocSettingStores.Global:
                    ctx.SetGlobalAdhocSetting(request.Name, request.NewValue ?? string.Empty, request.IsEncrypted,
                        request.IsPath);
                    // True is returned only after the store call comes back; a throw from the
                    // context goes to the catch below.
                    return true;
                case AdhocSettingStores.Local:
                    ctx.SetLocalAdhocSetting(request.Name, request.NewValue ?? string.Empty, request.IsEncrypted,
                        request.IsPath);
                    return true;
                default:
                    throw new UnreachableException();
            }
        }
        catch (Exception ex)
        {
            _logger.LogWarning("Set adhoc setting failed. Ex={ex}", ex);
            return ex;
        }
    }
}
