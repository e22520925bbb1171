/*
 * Holds one contrast option flag, IgnoreDICOMDisplaySettings, which a new instance sets to false.
 */
namespace ImageGear.Processing
{
    public class ImGearContrastOptions
    {
        public bool IgnoreDICOMDisplaySettings;

        public ImGearContrastOptions()
        {
            this.IgnoreDICOMDisplaySettings = false;
        }        
    }
}
