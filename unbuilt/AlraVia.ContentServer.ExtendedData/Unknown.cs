/*
 * Carries one string Value, which initializers must set and cannot later change.
 */
namespace AlraVia.ContentServer.ExtendedData
{
    public class Unknown
    {
        public required string Value { get; init; }
    }
}
