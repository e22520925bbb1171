/*
 * Carries one upload's field values after reading: flags as bools, ACLs as trustee lists and
 * custom properties keyed by number.
 */
using System.Collections.Generic;
using PriraTor.Connectors.iManageWork.Library.Models;

namespace PriraTor.Connectors.iManageWork.Common;

/// <summary>
/// An upload's field values, read and parsed.
/// </summary>
public class DocumentUploadFields
{
    public string Description { get; set; }
    public string Author { get; set; }
    public string Class { get; set; }
    public string Comments { get; set; }
    public string Database { get; set; }
    public bool DeclareAsRecord { get; set; }
    /// <summary>
    /// UploadFolderOptionsBuilder copies Folder, WorkspaceById, WorkspaceByName,
    /// WorkspaceByDescription, WorkspaceTab and SubFolder unchanged into UploadFolderOptions.
    /// </summary>
    public string Folder { get; set; }
    public string Location { get; set; }
    public string Operator { get; set; }
    public string PopulateClientUsingMatter { get; set; }
    public string PrivateSearchFolder { get; set; }
    public string PublicSearchFolder { get; set; }
    public string ParentDocumentNewVersion { get; set; }
    public string ParentDocumentReplaceVersion { get; set; }
    public string SecurityDefaultVisibility { get; set; }
    public bool SecurityIncludeExternalMembers { get; set; }
    public bool SecurityInherited { get; set; }
    /// <summary>
    /// These have the same shape SecurityAclsParser returns: trustees with an id and one of its
    /// access levels.
    /// </summary>
    public IList<Trustee> SecurityUserAcls { get; set; }
    public IList<Trustee> SecurityGroupAcls { get; set; }
    public string SharedAs { get; set; }
    public string SubClass { get; set; }
    public string SubFolder { get; set; }
    public string WorkspaceTab { get; set; }
    public string Type { get; set; }
    /// <summary>
    /// Text such as "client/matter" or the matter alone, which UploadFolderOptionsBuilder splits on
    /// "/".
    /// </summary>
    public string WorkspaceByCustomProperty { get; set; }
    public string WorkspaceByDescription { get; set; }
    public string WorkspaceById { get; set; }
    public string WorkspaceByName { get; set; }
    public string CopyProfileFromDocument { get; set; }
    public string CopySecurityFromDocument { get; set; }
    /// <summary>
    /// Keyed by custom number; each CustomPropertyValue also carries its own PropertyNumber.
    /// </summary>
    public IReadOnlyDictionary<int, CustomPropertyValue> CustomProperties { get; set; }
}
