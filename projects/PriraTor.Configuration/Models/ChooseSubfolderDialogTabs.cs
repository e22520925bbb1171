/*
 * Subfolder dialog tab values; a field of this type defaults to 0.
 */
namespace PriraTor.Configuration.Models;

public enum ChooseSubfolderDialogTabs
{
}
