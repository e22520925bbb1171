namespace PriraTor.IntegrationServices.Commands
{
    /// <summary>
    /// Common interface for all Command Input&amp;Output classes
    /// </summary>
    public interface ICommandInputOutput<T>
    {
        /// <summary>
        /// Each implementation returns a transformed copy and leaves the instance unchanged.
        /// </summary>
        T EncryptPasswords();

        T DecryptPasswords();
    }
}
