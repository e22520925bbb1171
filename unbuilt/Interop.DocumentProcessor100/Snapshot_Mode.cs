/*
 * Four int-backed COM codes, 1 to 4; no member has the value zero.
 */
namespace Interop.DocumentProcessor100 {

  public enum Snapshot_Mode : int {
    SNAPSHOTDRIVER_UI_SERVER = 1,
    SNAPSHOTDRIVER_UI_DIRECTORY = 2,
    SNAPSHOTDRIVER_BATCH_SERVER = 3,
    SNAPSHOTDRIVER_BATCH_DIRECTORY = 4,
  }

}
