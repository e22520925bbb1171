/*
 * Adapts the plugin's PluginLogger to the IConnectorLogger interface so connector code can log
 * through it; each method forwards its text and format arguments unchanged to the matching
 * PluginLogger method.
 */
using System;
using PriraTor.PluginUtils.Common;
using LivelinkECM.Interfaces.Classes;

namespace PriraTor.Plugins.LivelinkECM
{
    internal class ConnectorLogger : IConnectorLogger
    {
        readonly PluginLogger _pluginLogger;

        /// <summary>
        /// Every call is forwarded to this logger, so it must be set before any method is used.
        /// </summary>
        public ConnectorLogger(PluginLogger plugin_logger)
        {
            _pluginLogger = plugin_logger;
        }

        public void LogTodoItem(string text, params object[] args)
        {
            _pluginLogger.LogTodoItem(text, args);
        }

        public void LogInfoDetail(string text, params object[] args)
        {
            _pluginLogger.LogInfoDetail(text, args);
        }

        public void LogInfoNormal(string text, params object[] args)
        {
            _pluginLogger.LogInfoNormal(text, args);
        }

        public void LogWarnNormal(string text, params object[] args)
        {
            _pluginLogger.LogWarnNormal(text, args);
        }

        public void LogWarnSevere(string text, params object[] args)
        {
            _pluginLogger.LogWarnSevere(text, args);
        }

        public void LogErrorSevere(string text, params object[] args)
        {
            _pluginLogger.LogErrorSevere(text, args);
        }

        public void LogException(Exception ex)
        {
            _pluginLogger.LogException(ex);
        }

        /// <summary>
        /// User error messages pass through the private LogUserMessage helper and end up in
        /// PluginLogger.LogUserErrorMessage.
        /// </summary>
        public void LogUserErrorMessage(string text, params object[] args)
        {
            LogUserMessage(text, args);
        }

        void LogUserMessage(string text, params object[] args)
        {
            _pluginLogger.LogUserErrorMessage(text, args);
        }
    }
}
