/*
 * Two scan resolution choices starting at 1, so a default value of 0 names no member.
 */
namespace Omnipage16 {
    public enum SCANRESOLUTION {
        
        eScnRes200dpi = 1,
        
        eScnRes300dpi = 2,
    }
}
