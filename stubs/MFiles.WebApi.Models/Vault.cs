// Stands in for the M-Files Web Service structure Vault.
namespace MFiles.WebApi.Models
{
    /// <summary>A document vault of the server.</summary>
    public class Vault
    {
    }
}
