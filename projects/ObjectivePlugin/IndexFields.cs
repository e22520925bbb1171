// Objective_Class imports this namespace of the plugin utilities but uses none of its types; it is declared
// here so that the import resolves.
namespace PriraTor.PluginUtils.Common.IndexFields
{
}
