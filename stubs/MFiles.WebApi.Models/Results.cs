// Stands in for the M-Files Web Service structure Results<T>.
namespace MFiles.WebApi.Models
{
    /// <summary>A list answered by the server.</summary>
    public class Results<T>
    {
        public T[] Items { get; set; }
    }
}
