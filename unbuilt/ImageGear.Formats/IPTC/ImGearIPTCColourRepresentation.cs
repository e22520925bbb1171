/*
 * Reads and writes a two-byte colour representation whose first byte is the component count and
 * second the build-up structure; A accepts only byte pairs listed in its table and returns null
 * otherwise.
 */
using System;

namespace ImageGear.Formats.IPTC
{
  public struct ImGearIPTCColourRepresentation
  {
    public int NumberOfComponents;
    public ImGearIPTCImageBuildUpStructure BuildUpStructure;

    static internal object A(byte[] data)
    {
      int[] bArr = new int[]{
                                  0x000,  0x100,  0x300,  0x400,
                                  0x301,  0x302,  0x302,  0x303,
                                  0x304,  0x305,  0x401,  0x402,
                                  0x402,  0x403,  0x404,  0x405 };

      if (data == null)
        return null;

      if (data.Length < 2)
        return null;

      // The two bytes form a big-endian code: data {3, 1} gives 0x301, which is in the table, so
      // NumberOfComponents becomes 3 and BuildUpStructure 1.
      ushort code = (ushort)((data[0] << 8) | data[1]);

      for (int i = 0; i < bArr.Length; i++)
        if (bArr[i] == code)
          return new ImGearIPTCColourRepresentation()
          {
            NumberOfComponents = Convert.ToInt32(data[0]),
            BuildUpStructure = (ImGearIPTCImageBuildUpStructure)Convert.ToInt32(data[1])
          };

      return null;
    }

    public byte[] ToByteArray()
    {
      return new byte[] { (byte)NumberOfComponents, (byte)BuildUpStructure };
    }
  }
}
