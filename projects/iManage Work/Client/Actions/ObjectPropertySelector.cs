/*
 * Pairs a name with an optional key that defaults to null.
 */
namespace PriraTor.Connectors.iManageWork.Client.Actions;

internal readonly record struct ObjectPropertySelector(string Name, string Key = null);
