/*
 * Lists the six ways an uploaded file can be applied on the server: create a new document, replace
 * one, or append or prepend the upload as either a new or a replacement document. The Display
 * attributes give each choice a name and description.
 */
using System.ComponentModel.DataAnnotations;

namespace PriraTor.Connectors.DocuShare.Flex.Common
{
    public enum UploadMode
    {
        [Display(Name = "CreateNew", Description = "Create a new Document")] CreateNew,
        [Display(Name = "Replace", Description = "Replace an existing Document")] Replace,
        [Display(Name = "AppendNew", Description = "Append the Upload Document as a new Document")] AppendNew,
        [Display(Name = "AppendReplace", Description = "Append the Upload Document as a replacement Document")] AppendReplace,
        [Display(Name = "PrependNew", Description = "Prepend the Upload Document as a new Document")] PrependNew,
        [Display(Name = "PrependReplace", Description = "Prepend the Upload Document as a replacement Document")] PrependReplace,
    }
}
