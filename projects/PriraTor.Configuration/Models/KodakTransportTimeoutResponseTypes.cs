/*
 * No named responses exist; fields of this type default to 0.
 */
namespace PriraTor.Configuration.Models;

public enum KodakTransportTimeoutResponseTypes
{
}
