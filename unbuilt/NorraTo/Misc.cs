using System;

namespace NorraTo
{
    public static class Misc
    {
        private static readonly Random R = new Random();

        public static bool RandomBool()
        {
            // One shared Random is seeded once, so rapid calls do not repeat results;
            // Next(2) equals zero for one value in two.
            return R.Next(2) == 0;
        }
    }
}
