/*
 * Holds the settings of one mark-box group as plain properties with no logic. The zone appears
 * twice, as four GroupZone edges with a page number and as Rectangle; these are independent
 * properties, so code that sets one must set the other itself.
 */
using System.Drawing;

namespace PriraTor.Configuration.Models;

/// <summary>
/// A group of OMR (mark) boxes on a KFI form.
/// </summary>
public class KfiOmrGroupConfiguration
{
    public bool ConfirmHits { get; set; }
    public int ExpectedGroupAnswer { get; set; }
    public int GroupZoneBottom { get; set; }
    public int GroupZoneLeft { get; set; }
    public int GroupZonePageNumber { get; set; }
    public int GroupZoneRight { get; set; }
    public int GroupZoneTop { get; set; }
    public List<int> Members { get; set; } = new();
    public string Name { get; set; } = string.Empty;
    public List<FieldProcessActionConfiguration> ProcessActions { get; set; } = new();
    public Rectangle Rectangle { get; set; }
    public bool ReplaceGroupOutputWithNAValues { get; set; }
    public string ValidHits { get; set; } = string.Empty;
    public GroupValueValidations ValueValidation { get; set; }
}
