namespace PriraTor.Integrations.UI
{
    /// <summary>
    /// A wait dialog that any thread may close.
    /// </summary>
    public interface IWaitDialog
    {
        void SafeClose();
    }
}
