/*
 * A TrimMainObjectRef whose getTrimType override reports BaseObjectTypes.UserLabel as its type.
 */
namespace IXVEVO.GARROLOR.ServiceModel
{
    public class UserLabelRef : TrimMainObjectRef
    {
        protected override BaseObjectTypes getTrimType()
        {
            return BaseObjectTypes.UserLabel;
        }
    }
}
