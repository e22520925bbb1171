/*
 * Pairs a field name with its value text, storing string copies of both arguments.
 */
namespace ImageGear.Formats.Internal
{
  internal struct StructureField
  {
    public string Name;
    public string Value;

    public StructureField(string name, string value)
    {
      Value = string.Copy(value);
      Name = string.Copy(name);
    }
  }
}
