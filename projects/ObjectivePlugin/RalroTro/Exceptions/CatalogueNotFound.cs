using System;

namespace ObjectivePlugin.RalroTro.Exceptions
{
    /// <summary>
    /// A catalogue named by the RALROTRO customisations that is missing or ambiguous.
    /// </summary>
    public class CatalogueNotFound : Exception
    {
        public CatalogueNotFound(string catalogue_name, string reason)
            : base(string.Format("Catalogue '{0}' not found: {1}", catalogue_name, reason))
        {
        }
    }
}
