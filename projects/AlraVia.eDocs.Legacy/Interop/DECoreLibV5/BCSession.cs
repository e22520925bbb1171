namespace Interop.DECoreLibV5
{
    /// <summary>
    /// The DM client's session object (DMClient5 creates it by its class id).
    /// </summary>
    public interface BCSession : IBCSession2
    {
    }
}
