namespace PriraTor.Connectors.VelviNix.Ecm.Library
{
    /// <summary>
    /// Used where nobody can answer a prompt (routing, services, CMIS): the prompt is always cancelled.
    /// </summary>
    public class NullLoginDialogService : ILoginDialogService
    {
        public (bool Success, string Username, string Password) ShowDialog()
        {
            return (false, null, null);
        }
    }
}
