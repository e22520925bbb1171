// Stands in for the M-Files Web Service structure PrimitiveType<T>.
namespace MFiles.WebApi.Models
{
    /// <summary>One value sent or answered as a body of its own.</summary>
    public class PrimitiveType<T>
    {
        public T Value { get; set; }
    }
}
