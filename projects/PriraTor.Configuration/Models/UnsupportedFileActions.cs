/*
 * Declares no named values, so zero is the only default here.
 */
namespace PriraTor.Configuration.Models;

public enum UnsupportedFileActions
{
}
