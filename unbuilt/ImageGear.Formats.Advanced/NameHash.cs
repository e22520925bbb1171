/*
 * Computes a 32-bit FNV-1a hash over UTF-16 chars. Null gives 0, an empty string gives 2166136261,
 * and "a" gives 0xE40C292C.
 */
namespace ImageGear.Formats.Advanced
{
	internal sealed class NameHash
	{
		internal static uint Compute(string text)
		{
			uint result = 0U;
			if (text != null)
			{
				uint num = 2166136261U;
				for (int i = 0; i < text.Length; i++)
				{
					num = (uint)((int)text[i] ^ (int)num) * 16777619U;
				}
				result = num;
			}
			return result;
		}
	}
}
