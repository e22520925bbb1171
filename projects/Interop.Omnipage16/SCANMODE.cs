/*
 * Scan modes 0 to 2, with -1 marking an undefined mode.
 */
namespace Omnipage16 {
    public enum SCANMODE {
        
        eScnMode_Undef = -1,
        
        eScnMode_BW = 0,
        
        eScnMode_Gray = 1,
        
        eScnMode_Color = 2,
    }
}
