namespace ObjectivePlugin.Objective
{
    /// <summary>
    /// The server and credentials of an open session, which the C++ API client signs in with.
    /// </summary>
    internal interface IConnectionOptions
    {
        string Server { get; }
        int Port { get; }
        string Username { get; }
        string Password { get; }
    }
}
