/*
 * Three members numbered 0 to 2 in order, so OCR is the default.
 */
namespace IXVEVO.GARROLOR.ServiceModel
{
    public enum RenditionType
    {
        OCR,
        Original,
        Redacted,
    }
}
