/*
 * The two states a server can report: started or stopped.
 */
namespace PriraTor.Server
{
    public enum ServerStatus
    {
        Started,

        Stopped        
    }
}
