/*
 * Reads and changes the connection profiles held in the settings file's configuration. Each access
 * locks the SettingsFile object, the same lock its Save takes, and every update or delete rewrites
 * the whole file.
 */
using PriraTor.Configuration.Models;

namespace PriraTor.Server.Web.ConnectionProfiles;

/// <summary>
/// The connection profiles of the settings file; a change is written to the file at once.
/// </summary>
public class ConnectionProfileRepository : IConnectionProfileRepository
{
    private readonly SettingsFile _settingsFile;

    public ConnectionProfileRepository(SettingsFile settings_file)
    {
        _settingsFile = settings_file;
    }

    private List<ConnectionProfileConfiguration> Profiles => _settingsFile.Configuration.ConnectionProfiles;

    public Task<ConnectionProfileConfiguration> GetByUidAsync(string uid, CancellationToken cancellation_token)
    {
        lock (_settingsFile)
        {
            return Task.FromResult(Profiles.FirstOrDefault(profile => profile.Meta.Uid == uid));
        }
    }

    public Task<IReadOnlyList<ConnectionProfileConfiguration>> ListAllAsync(CancellationToken cancellation_token)
    {
        lock (_settingsFile)
        {
            // The list is copied under the lock, so callers enumerate a snapshot; the profile
            // objects themselves are still shared.
            return Task.FromResult<IReadOnlyList<ConnectionProfileConfiguration>>(Profiles.ToArray());
        }
    }

    public Task UpdateAsync(ConnectionProfileConfiguration item, CancellationToken cancellation_token)
    {
        lock (_settingsFile)
        {
            // An unknown uid makes FindIndex return -1, and the indexer then throws
            // ArgumentOutOfRangeException. An update never adds a profile.
            Profiles[Profiles.FindIndex(profile => profile.Meta.Uid == item.Meta.Uid)] = item;
            // Save locks the same object again, which Monitor allows on the thread that already
            // holds it.
            _settingsFile.Save();
        }

        return Task.CompletedTask;
    }

    public Task DeleteAsync(ConnectionProfileConfiguration item, CancellationToken cancellation_token)
    {
        lock (_settingsFile)
        {
            // Removes every profile with that uid; when none match, the file is still rewritten.
            Profiles.RemoveAll(profile => profile.Meta.Uid == item.Meta.Uid);
            _settingsFile.Save();
        }

        return Task.CompletedTask;
    }
}
