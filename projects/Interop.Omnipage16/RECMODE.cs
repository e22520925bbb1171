/*
 * Two named integer modes, 0 and 1, for use with the COM library.
 */
namespace Omnipage16 {
    public enum RECMODE {
        
        RM_PROCESSALL = 0,
        
        RM_PROCESSNOTREC = 1,
    }
}
