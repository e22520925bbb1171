/// <summary>
/// Holds the build version and revision strings as compile-time constants.
/// </summary>
internal class TrimBuildVersion
{
    public const string version = "10.1.0.444";
    public const string revision = "179748";
}
