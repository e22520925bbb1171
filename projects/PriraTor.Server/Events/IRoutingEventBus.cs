/*
 * Lets a subscriber register for routing events and later unregister.
 */
namespace PriraTor.Server.Events
{
    public interface IRoutingEventBus
    {
        void Subscribe(IRoutingEventSubscriber subscriber);

        void Unsubscribe(IRoutingEventSubscriber subscriber);
    }
}
