/*
 * Enum with no named members; its default is the unnamed 0.
 */
namespace IXVEVO.GARROLOR.ServiceModel
{
    public enum FrameAppearance
    {
    }
}
