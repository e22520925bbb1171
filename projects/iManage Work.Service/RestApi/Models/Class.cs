namespace PriraTor.iManageWork.RestApi.Models;

/// <summary>
/// The document class as 040's class browses and lookups name it in full: a class read by id (GetClassAsync).
/// </summary>
public class Class : PriraTor.Connectors.iManageWork.Library.Models.Class
{
}
