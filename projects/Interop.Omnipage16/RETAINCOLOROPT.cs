/*
 * Three color-retention options, numbered 0 to 2, for the COM interop layer.
 */
namespace Omnipage16 {
    public enum RETAINCOLOROPT {
        
        eRetainCol_Off = 0,
        
        eRetainCol_InvertedText = 1,
        
        eRetainCol_On = 2,
    }
}
