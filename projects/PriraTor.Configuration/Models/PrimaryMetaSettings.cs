using NodaTime;

namespace PriraTor.Configuration.Models;

/// <summary>
/// Identity and version stamp of a configuration object: the build that last saved it, its uid and
/// when it was created and changed. A build below CurrentBuildVersion means the stored settings need
/// the upgrade steps.
/// </summary>
public class PrimaryMetaSettings
{
    /// <summary>The settings build this code writes.</summary>
    public const int CurrentBuildVersion = 5022;

    public int BuildVersion { get; set; }

    public string Uid { get; set; } = string.Empty;

    public Instant Created { get; set; }

    public Instant Modified { get; set; }

    public bool NeedsUpgrade => BuildVersion < CurrentBuildVersion;

    /// <summary>Marks the settings as upgraded to the current build.</summary>
    public void Upgrade()
    {
        BuildVersion = CurrentBuildVersion;
    }

    /// <summary>New meta for an object made now: current build, a new uid, created and modified now.</summary>
    public static PrimaryMetaSettings Now()
    {
        var now = SystemClock.Instance.GetCurrentInstant();
        return new PrimaryMetaSettings
        {
            BuildVersion = CurrentBuildVersion,
            Uid = Guid.NewGuid().ToString(),
            Created = now,
            Modified = now,
        };
    }

    public PrimaryMetaSettings DeepClone() => (PrimaryMetaSettings)MemberwiseClone();
}
