/*
 * Declares a jurisdiction member as a child object with no properties of its own; it only reports
 * BaseObjectTypes.JurisdictionMember.
 */
using System.Runtime.Serialization;
using ServiceStack;


namespace IXVEVO.GARROLOR.ServiceModel
{
  /// <summary>
  /// Jurisdiction Member ServiceModel
  /// </summary>
  [DataContract]
  public class JurisdictionMemberRef : TrimChildObject
  {

    #region Base Override Methods
    protected override BaseObjectTypes getTrimType()
    {
      return BaseObjectTypes.JurisdictionMember;
    }
    #endregion

  }
}
