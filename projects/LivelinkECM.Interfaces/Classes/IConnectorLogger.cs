using System;

namespace LivelinkECM.Interfaces.Classes
{
    /// <summary>
    /// The log a connector writes to; the plugin hands it one that forwards to the host's log.
    /// </summary>
    public interface IConnectorLogger
    {
        void LogTodoItem(string text, params object[] args);
        void LogInfoDetail(string text, params object[] args);
        void LogInfoNormal(string text, params object[] args);
        void LogWarnNormal(string text, params object[] args);
        void LogWarnSevere(string text, params object[] args);
        void LogErrorSevere(string text, params object[] args);
        void LogException(Exception ex);
        void LogUserErrorMessage(string text, params object[] args);
    }
}
