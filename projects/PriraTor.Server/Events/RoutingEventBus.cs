/*
 * In-process publish/subscribe hub: subscribers register under a lock, and Publish hands each
 * message to all registered subscribers synchronously on the caller's thread. Adding the same
 * subscriber twice delivers every message to it twice, and Unsubscribe removes only one entry.
 */
namespace PriraTor.Server.Events;

public class RoutingEventBus : IRoutingEventBus, IRoutingEventPublisher
{
    public void Subscribe(IRoutingEventSubscriber subscriber)
    {
        lock (_syncObject)
        {
            _subscribers.Add(subscriber);
        }
    }

    public void Unsubscribe(IRoutingEventSubscriber subscriber)
    {
        lock (_syncObject)
        {
            _subscribers.Remove(subscriber);
        }
    }

    public void Publish(IRoutingEvent message)
    {
        IRoutingEventSubscriber[] subscribers;

        lock (_syncObject)
        {
            // Publishing from a snapshot lets a subscriber subscribe or unsubscribe inside
            // EventReceived without altering the list being enumerated.
            subscribers = _subscribers.ToArray();
        }

        // Release the lock before publishing the event
        foreach (var subscriber in subscribers)
        {
            subscriber.EventReceived(message);
        }
    }

    private readonly List<IRoutingEventSubscriber> _subscribers = new();
    private readonly object _syncObject = new();
}
