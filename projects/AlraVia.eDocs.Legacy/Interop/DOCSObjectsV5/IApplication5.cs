namespace Interop.DOCSObjectsV5
{
    /// <summary>
    /// The DM application: login, its libraries, the error of its last call and the window its dialogs belong to.
    /// </summary>
    public interface IApplication5 : IApplication
    {
        int ErrCode { get; }

        string ErrText { get; }

        ILibraries Libraries { get; }

        ILibrary PrimaryLibrary { get; }

        int DefParentWindow { get; set; }

        string Login(string bstrLibrary, string bstrUserName, string bstrPassword, object vOptions);
    }
}
