/*
 * Named constants in 16.16 fixed point, where ONE is 65536. For example, HALF is 32768, which is
 * 0.5 × 65536, and MIN and MAX share their values with the two infinities.
 */
namespace ImageGear.Formats.PDF
{
  public enum ImGearPDFFixedValues
  {
    ZERO = 0,
    HUNDREDTH = 655,
    SIXTEENTH = 4096,
    TWELFTH = 5461,
    TENTH = 6553,
    EIGHTH = 8192,
    QUARTER = 16384,
    THIRD = 21845,
    HALF = 32768,
    TWOTHIRDS = 43690,
    THREEQUARTERS = 49152,
    PI4 = 51472,
    SEVENEIGHTS = 57344,
    ONE1 = 65535,
    ONE = 65536,
    PI2 = 102944,
    GOLDEN = 106039,
    TEN = 655360,
    MAX = 2147483647,
    MIN = -2147483648,
    NEGATIVE_INFINITY = -2147483648,
    POSITIVE_INFINITY = 2147483647
  }
}
