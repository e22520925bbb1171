/*
 * Folds each UTF-16 char, not each byte, into a 32-bit state using xor and then multiply; a null
 * string hashes to 0.
 */
namespace ImageGear.Formats.PDF.Internal
{
		// FNV-1a hash of a string.
		internal sealed class Fnv1aHash
    {
      internal static uint Compute(string value)
      {
        uint num = 0;
        if (value != null)
        {
          num = 2166136261U;
          for (int i = 0; i < value.Length; i++)
          {
            num = (value[i] ^ num) * 16777619U;
          }
        }
        return num;
      }
    }
}
