/*
 * Defines RequiredMemberAttribute and InterpolatedStringHandlerAttribute so the compiler can find
 * them for required members and interpolated string handlers. It also adds a ReadAsStreamAsync
 * overload for HttpContent that stops waiting when a cancellation token fires.
 */
namespace System.Runtime.CompilerServices
{
    /// <summary>
    /// Reserved to be used by the compiler for tracking metadata.
    /// This class should not be used by developers in source code.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false, Inherited = false)]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    internal sealed class RequiredMemberAttribute : Attribute
    {
        public RequiredMemberAttribute()
        {
        }
    }
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct, AllowMultiple = false, Inherited = false)]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    internal sealed class InterpolatedStringHandlerAttribute : Attribute
    {
        public InterpolatedStringHandlerAttribute()
        {
        }
    }
}

namespace PriraTor.Connectors.Bellerio.PEPPOL.ApiClients
{
    public static class HttpContentExtensions
    {
        public static async System.Threading.Tasks.Task<System.IO.Stream> ReadAsStreamAsync(
            this System.Net.Http.HttpContent content,
            System.Threading.CancellationToken cancellation_token)
        {
            // The read is started without the token, so cancellation only ends the wait and the
            // read itself keeps running.
            var actual_task = content.ReadAsStreamAsync();
            var task_completion_source = new System.Threading.Tasks.TaskCompletionSource<System.IO.Stream>();

            // When the token fires, this completes the second task as cancelled. Disposing the
            // registration on exit unhooks the callback.
            using var registration = cancellation_token.Register(() => task_completion_source.TrySetCanceled());
            var task = await System.Threading.Tasks.Task.WhenAny(actual_task, task_completion_source.Task)
                                                        .ConfigureAwait(false);

            // Awaiting the winning task returns the stream or rethrows its failure, and it throws
            // TaskCanceledException if the token fired first.
            return await task.ConfigureAwait(false);
        }
    }
}
