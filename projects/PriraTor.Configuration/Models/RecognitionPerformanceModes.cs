/*
 * No named modes; the OcrPerformance fields that use this type start at 0.
 */
namespace PriraTor.Configuration.Models;

public enum RecognitionPerformanceModes
{
}
