namespace PriraTor.Connectors.VelviNix.Ecm.Library
{
    /// <summary>
    /// Asks the user for the credentials to sign in with when single sign-on fails.
    /// </summary>
    public interface ILoginDialogService
    {
        (bool Success, string Username, string Password) ShowDialog();
    }
}
