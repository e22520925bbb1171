/*
 * Type of the job's import file and folder sort modes; defaults to zero.
 */
namespace PriraTor.Configuration.Models;

public enum FileSortModes
{
}
