/*
 * Sends one routing event message out through a single publish call.
 */
namespace PriraTor.Server.Events
{
    public interface IRoutingEventPublisher
    {
        void Publish(IRoutingEvent message);
    }
}
