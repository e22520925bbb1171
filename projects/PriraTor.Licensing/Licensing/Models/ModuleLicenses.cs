using System.Collections.Generic;
using System.Linq;

namespace PriraTor.Licensing.Models
{
    /// <summary>The licences of one module group, keyed by module.</summary>
    public sealed class ModuleLicenses<TModule>
    {
        public ModuleLicenses(IEnumerable<ModuleLicense<TModule>> licenses)
        {
            Licenses = licenses.ToDictionary(license => license.Module);
        }

        public IReadOnlyDictionary<TModule, ModuleLicense<TModule>> Licenses { get; }
    }
}
