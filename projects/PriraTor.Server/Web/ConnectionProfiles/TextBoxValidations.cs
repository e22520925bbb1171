/*
 * The numeric checks a text box can apply to its input, or none.
 */
namespace PriraTor.Server.Web.ConnectionProfiles
{
    public enum TextBoxValidations
    {
        None,
        Integer,
        PositiveInteger,
        Decimal,
        PositiveDecimal
    }
}
