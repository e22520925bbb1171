namespace ObjectivePlugin.Objective
{
    /// <summary>
    /// Status a document or new version is filed with: Publish and Draft are sent as "P" and "D"; Current keeps
    /// the state of the document's current version.
    /// </summary>
    internal enum DocumentStates
    {
        Draft,
        Publish,
        Current
    }
}
