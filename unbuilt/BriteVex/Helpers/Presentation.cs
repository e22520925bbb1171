using System.Linq;

namespace BriteVex.Helpers
{
    internal class Presentation
    {
        /// <summary>
        /// Concatenates strings together with a given seperator, skipping null or empty ones, e.g. A with B combined with a comma would give you "A,B".
        /// </summary>
        public static string ConcatTextWithSeperator(string seperator, string[] strings)
        {
            return string.Join(seperator, strings.Where(s => !string.IsNullOrEmpty(s)));
        }
    }
}
