/// <summary>
/// TRIM build version number.
/// </summary>
internal class TrimBuildVersion
{
    /// <summary>
    /// Version and revision are kept as separate constants.
    /// </summary>
    public const string version = "10.1.0.444";
    public const string revision = "179748";
}
