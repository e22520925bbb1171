namespace PriraTor.Routing;

/// <summary>
/// The uid of a route configuration (its Meta.Uid); uids are equal when their text is.
/// </summary>
public readonly record struct RouteUid(string Value)
{
    public override string ToString() => Value;

    public static implicit operator RouteUid(string value) => new(value);
}
