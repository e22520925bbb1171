/*
 * Mutable holder for one publishing rule, held as a single string.
 */
namespace DorsaRix.Interfaces.Classes
{
    public class PublishingRequirement
    {
        public string Rule { get; set; }
    }
}
