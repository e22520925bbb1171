namespace LUILib
{
    /// <summary>
    /// The server of a session, with the properties the DAS client (034) reads. Its class and IID are not in the tree,
    /// so it is declared without ComImport.
    /// </summary>
    public interface DASServer
    {
        string Name { get; }

        string URL { get; }
    }
}
