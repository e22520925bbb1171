/*
 * Subscriber that queues routing events and streams them to one HTTP client as server-sent events,
 * each wrapped with its type name and serialized as JSON. Publisher threads enqueue through
 * EventReceived while Process, running on the request, drains the queue. When the request ends,
 * adding is completed, so one instance serves a single client and later events are dropped.
 */
using System.Collections.Concurrent;
using PriraTor.Server.Web.Administration.Models;
using Newtonsoft.Json;

namespace PriraTor.Server.Events;

internal class RoutingEventStream : IRoutingEventSubscriber
{
    public RoutingEventStream(ILogger<RoutingEventStream> logger)
    {
        _logger = logger;
        // The default BlockingCollection is unbounded, so events accumulate until Process consumes
        // them.
        _collection = new BlockingCollection<IRoutingEvent>();
    }

    void IRoutingEventSubscriber.EventReceived(IRoutingEvent message)
    {
        try
        {
            // Checking first skips the InvalidOperationException TryAdd throws after
            // CompleteAdding; the catch covers completion racing in between.
            if (!_collection.IsAddingCompleted)
            {
                _collection.TryAdd(message);
            }
        }
        catch
        {
            // Ignore cases of shutting down
        }
    }

    public async Task Process(HttpContext http_context)
    {
        try
        {
            // Exit the GetConsumingEnumerable when our client disconnects
            http_context.RequestAborted.Register(() =>
            {
                _collection.CompleteAdding();
            });

            // Tell client data is streamed using EventSource syntax
            http_context.Response.ContentType = "text/event-stream";

            // Blocks a thread while waiting; on disconnect the token cancels the wait with an
            // OperationCanceledException, which is logged as a warning below.
            foreach (var message in _collection.GetConsumingEnumerable(http_context.RequestAborted))
            {
                var m = new RoutingEventModel
                {
                    Type = message.GetType().Name, 
                    Data = message,
                };

                await WriteEventMessageAsync(http_context.Response, m);

                // Force output, not waiting for end of response
                await http_context.Response.Body.FlushAsync();
            }
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, ex.Message);
        }
        finally
        {
            _collection.CompleteAdding();
        }
    }

    private async Task WriteEventMessageAsync(HttpResponse response, RoutingEventModel message)
    {
        var json = JsonConvert.SerializeObject(message);

        // The "data: " prefix and blank line frame one event in the EventSource text format.
        await response.WriteAsync($"data: {json}\n\n");
    }

    private readonly ILogger _logger;
    private readonly BlockingCollection<IRoutingEvent> _collection;
}
