/*
 * Mutable holder for a document's id, name, location and checkout details; percent completed and
 * checkout date are held as strings.
 */
namespace DorsaRix.Interfaces.Classes
{
    public class DocumentInfo
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public string Folder { get; set; }

        public string Path { get; set; }

        public string PercentCompleted { get; set; }

        public string CheckoutDate { get; set; }

        public string CheckoutBy { get; set; }
    }
}
