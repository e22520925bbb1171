/*
 * Wraps a resolved placeholder result; the inner value itself may be null.
 */
namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Common.Placeholders;

internal record PlaceholderValue(string? Value);
