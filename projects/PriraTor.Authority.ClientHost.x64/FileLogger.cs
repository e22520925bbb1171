/*
 * Implements ILogging by appending each plugin message to one text file as a quoted,
 * comma-separated row of process ID, local timestamp, severity and message. Any failure while
 * writing is swallowed, and user error messages are ignored.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using PriraTor.Interfaces;

namespace PriraTor.Plugins.Authority.ClientHost
{
  class FileLogger : ILogging
  {
    readonly string _logFilePath;

    public FileLogger(string log_file_path)
    {
      _logFilePath = log_file_path;
    }

    public void LogPluginMessage(string log_message, PluginDebugLevel log_level)
    {
      try
      {
        string severity = "UNKNOWN";
        // Levels not listed below keep the UNKNOWN label; Debug and FinalSubprocess share the INFO
        // label.
        switch (log_level)
        {
          case PluginDebugLevel.Alert:
            severity = "TODO";
            break;
          case PluginDebugLevel.FinalSubprocess:
            severity = "INFO";
            break;
          case PluginDebugLevel.Debug:
            severity = "INFO";
            break;
          case PluginDebugLevel.Warning:
            severity = "WARN";
            break;
          case PluginDebugLevel.Error:
            severity = "ERROR";
            break;
          case PluginDebugLevel.Critical:
            severity = "WARN";
            break;
        }

        var sb = new StringBuilder();
        sb.Append($"\"PID:{Process.GetCurrentProcess().Id}\","); // Provides column to trace entry per instance when required.
        sb.Append($"\"{DateTime.Now.ToString("yyyy-MM-dd' 'HH:mm:ss")}\",");
        sb.Append($"\"{severity}\",");
        sb.Append($"\"{log_message?.Replace("\"", "\"\"")}\""); // Escape any Double Quotes in the Message

        sb.Append("\r\n");
        
        // Each call opens, appends to and closes the file, creating it if needed; if the path
        // cannot be written, the empty catch drops the entry.
        File.AppendAllText(_logFilePath, sb.ToString());          
      }
      catch { }
    }
    public void LogUserErrorMessage(string error_message) { }
  }
}
