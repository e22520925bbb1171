using System.ComponentModel.DataAnnotations;

namespace PriraTor.Connectors.Microsoft.OneDrive.Common
{
    /// <summary>
    /// How a routed document goes to OneDrive. Display names equal the member names, as the Upload Mode setting is
    /// parsed back by name.
    /// </summary>
    internal enum UploadMode
    {
        [Display(Name = "CreateNew", Description = "Create a new Document")] CreateNew,
        [Display(Name = "Replace", Description = "Replace an existing Document")] Replace,
    }
}
