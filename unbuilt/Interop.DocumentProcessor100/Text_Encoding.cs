/*
 * Int-backed COM codes 0 to 4; here zero is a named member.
 */
namespace Interop.DocumentProcessor100 {

  public enum Text_Encoding : int {
    TEXT_ENCODING_AUTO_DETECT = 0,
    TEXT_ENCODING_ANSI = 1,
    TEXT_ENCODING_UNICODE = 2,
    TEXT_ENCODING_UTF16BE = 3,
    TEXT_ENCODING_UTF8 = 4,
  }

}
