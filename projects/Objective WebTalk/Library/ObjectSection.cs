/*
 * Named string tokens for object sections, wrapped in a small class so callers pass an
 * ObjectSection rather than a raw string.
 */
namespace PriraTor.Connectors.ObjectiveWebTalk.Library
{
  internal class ObjectSection
  {
    /// <summary>
    /// Internal, so new tokens can only be made inside this assembly.
    /// </summary>
    internal ObjectSection(string value)
    {
      Value = value;
    }

    public string Value { get; }
  }

  internal static class ObjectSections
  {
    /// <summary>
    /// Each getter builds a new instance on every read, so two reads are never the same reference.
    /// Compare Value, not the objects.
    /// </summary>
    public static ObjectSection None { get { return new ObjectSection("none"); } }
    public static ObjectSection Headers { get { return new ObjectSection("headers"); } }
    public static ObjectSection Catalogues { get { return new ObjectSection("catalogues"); } }
    public static ObjectSection Keywords { get { return new ObjectSection("keywords"); } }
    public static ObjectSection Links { get { return new ObjectSection("links"); } }
    public static ObjectSection Disposals { get { return new ObjectSection("disposals"); } }
  }
}
