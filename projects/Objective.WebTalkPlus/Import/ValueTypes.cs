
/*
 * How a value is read: as text, date or date-time.
 */
namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Import
{
    public enum ValueTypes
    {
        Text,
        Date,
        DateTime
    }
}
