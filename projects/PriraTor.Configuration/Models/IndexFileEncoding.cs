/*
 * Enumeration type in the models; an unset field of it holds zero.
 */
namespace PriraTor.Configuration.Models;

public enum IndexFileEncoding
{
}
