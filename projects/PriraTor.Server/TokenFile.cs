/*
 * Keeps OAuth tokens in one JSON object whose keys join the user and the integration and whose
 * values are the tokens. Every access reads the whole file, and every change rewrites it whole,
 * under this object's lock. Create hands out this same instance, so all repositories share one
 * file and one lock.
 */
using Newtonsoft.Json;
using PriraTor.Integrations.TokenServices.Persistence;

namespace PriraTor.Server;

/// <summary>
/// The connection profiles' OAuth tokens, kept in one JSON file by requesting user and integration.
/// </summary>
public class TokenFile : ITokenRepositoryFactory, ITokenRepository
{
    private readonly string _filePath;

    public TokenFile(string file_path)
    {
        _filePath = file_path;
    }

    public ITokenRepository Create() => this;

    public Task<string> GetTokenAsync(string requesting_user, string integration_id, CancellationToken cancellation_token)
    {
        lock (this)
        {
            // A key not in the file gives null, and a missing file reads as empty.
            return Task.FromResult(Read().GetValueOrDefault(Key(requesting_user, integration_id)));
        }
    }

    public Task SaveTokenAsync(string requesting_user, string integration_id, string value, CancellationToken cancellation_token)
    {
        return Change(tokens => tokens[Key(requesting_user, integration_id)] = value);
    }

    public Task DeleteTokenAsync(string requesting_user, string integration_id, CancellationToken cancellation_token)
    {
        return Change(tokens => tokens.Remove(Key(requesting_user, integration_id)));
    }

    /// <summary>
    /// Example: user "u1" and integration "i2" give the key "u1|i2".
    /// </summary>
    private static string Key(string requesting_user, string integration_id) => requesting_user + "|" + integration_id;

    private Dictionary<string, string> Read()
    {
        return File.Exists(_filePath) ? JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(_filePath)) : new();
    }

    private Task Change(Action<Dictionary<string, string>> change)
    {
        // Read, change and write happen under one lock, so two saves at once cannot overwrite each
        // other's token.
        lock (this)
        {
            var tokens = Read();
            change(tokens);
            File.WriteAllText(_filePath, JsonConvert.SerializeObject(tokens));
        }

        // The work is synchronous; the returned task is already complete.
        return Task.CompletedTask;
    }
}
