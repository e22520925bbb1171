/*
 * Declares no named values, so stored values are plain unnamed integers.
 */
namespace PriraTor.Configuration.Models;

public enum ThumbnailPanelDock
{
}
