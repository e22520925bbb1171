/*
 * No named targets; an unset MoveLargeFilesTarget is the number 0.
 */
namespace PriraTor.Configuration.Models;

public enum MoveLargeFilesTarget
{
}
