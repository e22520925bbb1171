using System;

namespace A
{
    /// <summary>
    /// Converts a pixel with an alpha channel by blending it with the background color.
    /// </summary>
    class LT : KT
    {
        /// <summary>
        /// Takes the source and destination profiles only to pass them on to the base class; this
        /// class adds no state of its own.
        /// </summary>
        public LT(ImageGear.Core.ImGearColorProfile srcProfile,
            ImageGear.Core.ImGearColorProfile dstProfile)
            : base(srcProfile, dstProfile)
        {
        }

        /// <summary>
        /// Converts a pixel.
        /// </summary>
        /// <param name="buffIn">The byte array containing the source pixel.</param>
        /// <param name="offsetIn">Index to the start of the source pixel.</param>
        /// <param name="buffOut">The byte array to contain the converted pixel.</param>
        /// <param name="offsetOut">Index to the start of the converted pixel.</param>
        public override void S(byte[] buffIn, int offsetIn, byte[] buffOut, int offsetOut)
        {
            // Byte 3 of the source pixel is the alpha; the blend uses it as a weight from 0 to
            // 255.
            uint alpha = buffIn[offsetIn + 3];
            uint inverse = 255u - alpha;
            int index = this.B * 3;
            // Adding 128 before dividing by 255 rounds to nearest. Example: alpha 128 over red 200
            // with background 0 gives (128 + 128 * 200) / 255 = 100.
            buffOut[offsetOut + 2] = (byte)((128u + inverse * G.Red + alpha * N[index]) / 255u);
            buffOut[offsetOut + 1] = (byte)((uint)(128 + (int)(inverse * G.Green) + (int)(alpha * N[index + 1])) / 255u);
            buffOut[offsetOut + 0] = (byte)((128u + inverse * G.Blue + alpha * N[index + 2]) / 255u);
        }
    }
}
