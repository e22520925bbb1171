namespace PriraTor.Interfaces
{
    /// <summary>
    /// Status codes the plugins return from the int methods of the handlers (007): 1 done, 0 nothing done,
    /// -1 failed, 2 not connected (the host connects and calls again).
    /// </summary>
    public enum IPluginStatus
    {
        Plugin_ERROR = -1,
        Plugin_FALSE = 0,
        Plugin_USER_PRESSED_CANCEL = 0,
        Plugin_OK = 1,
        Plugin_TRUE = 1,
        Plugin_NOT_CONNECTED = 2
    }
}
