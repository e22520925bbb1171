/*
 * Int-backed COM codes 1 and 2; the default value 0 matches no member.
 */
namespace Interop.DocumentProcessor100 {

  public enum Profile_Registry : int {
    SNAPSHOT_CURRENT_USER = 1,
    SNAPSHOT_LOCAL_MACHINE = 2,
  }

}
