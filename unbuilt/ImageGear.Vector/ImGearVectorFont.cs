using System;

namespace ImageGear.Vector
{
    /// <summary>
    /// Encapsulates a Vector font object.
    /// </summary>
    public class ImGearVectorFont : ImGearVectorObject
    {
        /// <summary>
        /// Vector font object constructor.
        /// </summary>
        /// <param name="nativeRef">Native vector font object handle.</param>
        internal ImGearVectorFont(IntPtr nativeRef)
        {
            // The font handle is stored without taking ownership.
            this.Handle = nativeRef;
        }

        /// <summary>
        /// Gets the typeface of the font.
        /// </summary>        
        public string Typeface
        {
            get
            {
                byte[] bytes = new byte[1024];
                // The typeface name is read through a 1024-byte buffer.
                int iRet = NativeFmtVect.VEC_FONT_GetTypeface(this.Handle, bytes, bytes.Length);
                return HandleUtils.BytesToString(bytes);
            }
        }

        /// <summary>
        /// Gets the weight of the typeface.
        /// </summary>
        public int Weight
        {
            get
            {
                int weight = 0;
                int iRet = NativeFmtVect.VEC_FONT_GetWeight(this.Handle, ref weight);
                return weight;
            }
        }

        /// <summary>
        /// Gets whether the font is vector.
        /// </summary>
        public bool IsVector
        {
            get
            {
                int vectorFlag=0;
                int iRet = NativeFmtVect.VEC_FONT_GetVectorFlag(this.Handle, ref vectorFlag);
                // Any nonzero native flag means a vector font.
                return (vectorFlag!=0);
            }
        }

        /// <summary>
        /// Gets the number of glyphs in the font.
        /// </summary>
        public int GlyphCount
        {
            get
            {
                int count = 0;
                int iRet = NativeFmtVect.VEC_FONT_GetGlyphCount(this.Handle, ref count);
                return count;
            }
            set
            {
                // Sets the glyph count directly; how existing glyphs are handled is up to the
                // native side.
                int iRet = NativeFmtVect.VEC_FONT_SetGlyphCount(this.Handle, value); 
            }

        }

        /// <summary>
       /// Gets the layout information for the glyph at the specified index.
       /// </summary>
       /// <param name="index">The index of the glyph.</param>
       /// <returns>A vertex container with glyph layout information.</returns>
        public ImGearVectorVertexCont GetGlyph(int index)
        {
            IntPtr handle = IntPtr.Zero;
            // The returned vertex container is the glyph's own layout data.
            int iRet = NativeFmtVect.VEC_FONT_GetGlyph(this.Handle, index, ref handle);
            return (handle) != System.IntPtr.Zero ?
                new ImGearVectorVertexCont(handle)
                : null;
        }
    }
}
