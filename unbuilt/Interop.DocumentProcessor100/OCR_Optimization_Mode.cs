/*
 * Int-backed COM codes 1 to 3; the default value 0 names no member.
 */
namespace Interop.DocumentProcessor100 {

  public enum OCR_Optimization_Mode : int {
    OCR_OPTIMIZATION_SPEED = 1,
    OCR_OPTIMIZATION_BALANCED = 2,
    OCR_OPTIMIZATION_ACCURACY = 3,
  }

}
