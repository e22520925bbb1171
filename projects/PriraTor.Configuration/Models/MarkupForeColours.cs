/*
 * Has no named colours, so stored values are plain numbers.
 */
namespace PriraTor.Configuration.Models;

public enum MarkupForeColours
{
}
