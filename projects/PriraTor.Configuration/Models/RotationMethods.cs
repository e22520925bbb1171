/*
 * None is the default; None and Off are separate members.
 */
namespace PriraTor.Configuration.Models;

public enum RotationMethods
{
    None,
    Automatic,
    AutomaticBCR,
    BCR,
    FlipHorizontal,
    Left90,
    Off,
    Right180,
    Right90,
    Rotate180
}
