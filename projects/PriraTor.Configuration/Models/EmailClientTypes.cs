/*
 * Type of JobConfiguration.EmailClientType; a fresh job holds its zero value.
 */
namespace PriraTor.Configuration.Models;

public enum EmailClientTypes
{
}
