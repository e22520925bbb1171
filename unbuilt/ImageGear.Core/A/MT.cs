/*
 * Writes blue, green and red, each equal to N's stored value plus G's channel weighted by 255
 * minus the pixel's alpha byte.
 */
namespace A
{
    /// <summary>
    /// Converts a premultiplied pixel with an alpha channel by adding the background color.
    /// </summary>
    class MT : KT
    {
        public MT(ImageGear.Core.ImGearColorProfile srcProfile, ImageGear.Core.ImGearColorProfile dstProfile)
            : base(srcProfile, dstProfile)
        {
        }

        public override void S(byte[] buffIn, int offsetIn, byte[] buffOut, int offsetOut)
        {
            uint inverse = 255u - buffIn[offsetIn + 3];
            int index = this.B * 3;
            // Division binds before the addition, so only the G term is rounded. For example,
            // inverse 255 with G.Red 200 gives (128 + 51000) / 255 = 200.
            buffOut[offsetOut + 2] = V(N[index] + (uint)(128 + (int)(inverse * G.Red)) / 255u);
            buffOut[offsetOut + 1] = V(N[index + 1] + (uint)(128 + (int)(inverse * G.Green)) / 255u);
            buffOut[offsetOut + 0] = V(N[index + 2] + (128u + inverse * G.Blue) / 255u);
        }
    }
}
