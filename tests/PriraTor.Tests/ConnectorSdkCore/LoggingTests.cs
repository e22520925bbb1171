/*
 * Checks that the SDK's LogDebugMessage and LogException extensions on IContextBase reach the
 * Microsoft.Extensions.Logging logger the context exposes, with each SDK level translated to a
 * standard one. The nested Context is both the context and its own logger. For each Log call it
 * records the level, the formatted text and the exception in Entries. It is internal so that other
 * test classes can use it as a recording logger.
 */
namespace PriraTor.Tests.ConnectorSdkCore
{
    using System;
    using System.Collections.Generic;
    using Microsoft.Extensions.Logging;
    using PriraTor.Connectors.Sdk.Core;
    using Xunit;
    using LogLevel = PriraTor.Connectors.Sdk.Core.LogLevel;
    using MelLogLevel = Microsoft.Extensions.Logging.LogLevel;

    /// <summary>The older LogDebugMessage/LogException calls of a context reaching the host's logger.</summary>
    public class LoggingTests
    {
        internal sealed class Context : IContextBase, Microsoft.Extensions.Logging.ILogger
        {
            public readonly List<(MelLogLevel Level, string Text, Exception Error)> Entries = new();

            public Microsoft.Extensions.Logging.ILogger Logger => this;

            /// <summary>
            /// No services are offered: GetService returns default for any type.
            /// </summary>
            public T GetService<T>() => default;

            /// <summary>
            /// The formatter runs at once, so Entries holds final message text, not the raw state.
            /// </summary>
            public void Log<TState>(MelLogLevel level, EventId id, TState state, Exception error, Func<TState, Exception, string> formatter)
                => Entries.Add((level, formatter(state, error), error));

            /// <summary>
            /// Every level is enabled, so no call is filtered out before it is recorded.
            /// </summary>
            public bool IsEnabled(MelLogLevel level) => true;

            public IDisposable BeginScope<TState>(TState state) => null;
        }

        [Fact]
        public void LogDebugMessage_FormatsOnlyWithArgumentsAndMapsEverySpelling()
        {
            var context = new Context();

            context.LogDebugMessage(LogLevel.Critical, "Item {0} failed", 7);
            // With no arguments the braces come through unchanged, so the message is used as given
            // and not treated as a format string.
            context.LogDebugMessage(LogLevel.Warnings, "Literal {braces}");
            context.LogDebugMessage(LogLevel.SUPER_DEBUG, "trace");
            context.LogDebugMessage(LogLevel.TODO, "later");

            Assert.Equal((MelLogLevel.Critical, "Item 7 failed"), (context.Entries[0].Level, context.Entries[0].Text));
            Assert.Equal((MelLogLevel.Warning, "Literal {braces}"), (context.Entries[1].Level, context.Entries[1].Text));
            Assert.Equal(MelLogLevel.Trace, context.Entries[2].Level);
            Assert.Equal(MelLogLevel.Information, context.Entries[3].Level);
        }

        [Fact]
        public void LogException_AddsInnerMessagesOnlyWhenAsked()
        {
            var context = new Context();
            var error = new InvalidOperationException("outer", new ArgumentException("inner"));

            context.LogException(LogLevel.Error, error);
            // The third argument asks for inner exception messages. Only this entry gets
            // "InnerException: inner", and the exception object is passed through to the logger
            // unchanged.
            context.LogException(LogLevel.Error, error, true);

            Assert.DoesNotContain("inner", context.Entries[0].Text);
            Assert.Contains("InnerException: inner", context.Entries[1].Text);
            Assert.Same(error, context.Entries[1].Error);
        }
    }
}
