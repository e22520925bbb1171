/*
 * Three publishing choices for an upload, with Default as 0.
 */
namespace DorsaRix.Interfaces
{
    public enum PublishingMode
    {
        Default = 0,
        Published = 1,
        Unpublished = 2
    }
}
