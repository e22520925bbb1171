/*
 * Pairs a module with its flag; both are set once in the constructor and have no setters.
 */
namespace PriraTor.Licensing.Models
{
    /// <summary>Whether the licence enables one module.</summary>
    public sealed class ModuleLicense<TModule>
    {
        public ModuleLicense(TModule module, bool enabled)
        {
            Module = module;
            Enabled = enabled;
        }

        public TModule Module { get; }

        public bool Enabled { get; }
    }
}
