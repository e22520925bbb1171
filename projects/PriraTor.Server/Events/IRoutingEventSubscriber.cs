/*
 * The callback through which a subscriber is handed routing events.
 */
namespace PriraTor.Server.Events
{
    public interface IRoutingEventSubscriber
    {
        void EventReceived(IRoutingEvent message);
    }
}
