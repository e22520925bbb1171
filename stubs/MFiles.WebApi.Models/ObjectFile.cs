// Stands in for the M-Files Web Service structure ObjectFile.
namespace MFiles.WebApi.Models
{
    /// <summary>A file of an object version.</summary>
    public class ObjectFile
    {
        public int ID { get; set; }
        public string Extension { get; set; }
    }
}
