/*
 * A server's current status plus the calls that start, stop or terminate it.
 */
namespace PriraTor.Server
{
    public interface IRouteServer
    {
        ServerStatus Status { get; }
        void Start();
        void Stop();
        void Terminate();
    }
}
