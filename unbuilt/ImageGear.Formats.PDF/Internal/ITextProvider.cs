/*
 * Supplies three strings through separate getters, and judges a given string with Accept.
 */
namespace ImageGear.Formats.PDF.Internal
{
  internal interface ITextProvider
  {
    string GetFirst();
    string GetSecond();
    string GetThird();
    bool Accept(string value);
  }
}
