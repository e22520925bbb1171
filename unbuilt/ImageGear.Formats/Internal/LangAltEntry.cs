/*
 * Pairs a text with its language tag, storing string copies of both arguments.
 */
namespace ImageGear.Formats.Internal
{
  internal struct LangAltEntry
  {
    public string Text;
    public string Language;

    public LangAltEntry(string text, string lang)
    {
      Language = string.Copy(lang);
      Text = string.Copy(text);
    }
  }
}
