namespace PriraTor.iManageWork.RestApi.Models;

/// <summary>
/// The user as 040's user browse names it in full.
/// </summary>
public class User : PriraTor.Connectors.iManageWork.Library.Models.User
{
}
