/*
 * Tables is first and therefore the default, not one of the UseZoneAs zone kinds.
 */
namespace PriraTor.Configuration.Models;

public enum RecognitionTypes
{
    Tables,
    UseZoneAsBarcodeZone,
    UseZoneAsIcrZone,
    UseZoneAsLineMarkZone,
    UseZoneAsMicrZone,
    UseZoneAsOcrZone,
    UseZoneAsOmrZone,
    UseZoneAsOnscreenTextExtractionZone,
    UseZoneAsRecommendIcrZone
}
