/*
 * Immutable identifier and display name pair for a slip owner.
 */
namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Common;

internal record SlipOwnerRef(string Id, string Name);
