/*
 * Routes messages to attached loggers, buffering them in memory until AttachLoggers is called;
 * that call adds the loggers, switches to direct delivery and replays the buffered messages in
 * arrival order.
 */
using System;
using System.Collections.Generic;
using PriraTor.Interfaces;

namespace PriraTor.Plugins.Authority.ClientHost
{
  static class Log
  {
    public static void AttachLoggers(IEnumerable<ILogging> loggers)
    {
      if (loggers != null)
      {
        foreach (var i in loggers)
          _loggers.Add(i);
      }

      // Must be cleared before the replay, otherwise LogMessage would add each replayed entry back
      // into the list being enumerated and the foreach would throw.
      _writeToCache = false;

      foreach (var i in _cache)
        LogMessage(i.Message, i.Severity);
    }

    public static void LogMessage(string message, PluginDebugLevel severity)
    {
      if (_writeToCache)
        _cache.Add(new MessageInfo(message, severity));
      else
      {
        foreach (var i in _loggers)
          i.LogPluginMessage(message, severity);
      }
    }

    /// <summary>
    /// The 1000 is only the initial capacity; the list grows past it.
    /// </summary>
    static readonly List<MessageInfo> _cache = new List<MessageInfo>(1000);
    static readonly List<ILogging> _loggers = new List<ILogging>();
    static bool _writeToCache = true;

    class MessageInfo
    {
      public MessageInfo(string message, PluginDebugLevel severity)
      {
        Date = DateTime.Now;
        Message = message;
        Severity = severity;
      }
      public DateTime Date { get; }
      public string Message { get; }
      public PluginDebugLevel Severity { get; }
    }
  }
}
