/*
 * Internal channel group selection whose values 0 to 5 match ImGearChannelGroups member for
 * member.
 */
namespace ImageGear.Internal {
    internal enum ChannelGroupSelection {
        Color = 0,
        Alpha = 1,
        Extra = 2,
        ColorAlpha = 3,
        AlphaExtra = 4,
        All = 5
    }
}
