using System;

namespace ImageGear.Vector
{
    /// <summary>
    /// Explains the specific details of a continuous line type as stored in a linetype glossary object.
    /// </summary>
    public class ImGearVectorLinetype : ImGearVectorObject
    {
        /// <summary>
        /// Vector line type object constructor.
        /// </summary>
        /// <param name="nativeRef">Native vector line type object handle.</param>
        internal ImGearVectorLinetype(IntPtr nativeRef)
        {
            // The handle refers to an entry in the linetype glossary.
            this.Handle = nativeRef;
        }

        /// <summary>
        /// Gets the pattern used escapes for linetype.
        /// </summary>
        public int Pattern
        {
            get
            {
                int pattern = 0;
                // The pattern is an integer code returned unchanged from the native side.
                NativeFmtVect.VEC_LT_GetPattern(this.Handle, ref pattern);
                return pattern;
            }
        }

        /// <summary>
        /// Gets the pattern length for the linetype.
        /// </summary>
        public float Patternlen
        {
            get
            {
                float length = 0.0f;
                // The length stays 0 if the native call leaves it unset.
                NativeFmtVect.VEC_LT_GetPatternLen(this.Handle, ref length);
                return length;
            }

        }

    }
}
