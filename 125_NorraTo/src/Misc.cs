using System;

namespace NorraTo
{
    public static class Misc
    {
        public static bool RandomBool()
        {
            // A new Random on each call seeds from the clock, so rapid calls can repeat results;
            // Next(3) - 1 equals zero for one value in three.
            Random R = new Random();
            return R.Next(3) - 1 == 0;
        }
    }
}
