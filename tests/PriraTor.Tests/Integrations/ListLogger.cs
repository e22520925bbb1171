/*
 * An ILogger that stores each formatted message in a list that tests read. It ignores scopes,
 * reports every level as enabled, and takes a lock on each add.
 */
namespace PriraTor.Tests.Integrations
{
    using System;
    using System.Collections.Generic;
    using Microsoft.Extensions.Logging;

    /// <summary>Keeps every message logged through it, at all levels.</summary>
    public sealed class ListLogger : ILogger
    {
        public List<string> Messages { get; } = new();

        /// <summary>
        /// Scopes are ignored; no scope object is returned.
        /// </summary>
        public IDisposable BeginScope<TState>(TState state) where TState : notnull => null;

        public bool IsEnabled(LogLevel log_level) => true;

        public void Log<TState>(LogLevel log_level, EventId event_id, TState state, Exception exception, Func<TState, Exception, string> formatter)
        {
            // The lock serialises adds from concurrent callers, since List<T> does not support
            // concurrent writes.
            lock (Messages)
                Messages.Add(formatter(state, exception));
        }
    }
}
