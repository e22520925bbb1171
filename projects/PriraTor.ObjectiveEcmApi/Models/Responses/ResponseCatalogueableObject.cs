using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.Linq;

namespace PriraTor.ObjectiveEcmApi.Models.Responses
{
    /// <summary>An object carrying catalogue (field) values and security details.</summary>
    public class ResponseCatalogueableObject : ResponseHierarchyObject
    {
        public List<ResponseCatalogueValue> Fields { get; set; }
        public ResponseRef Security { get; set; }
        public ResponseRef Definition { get; set; }

        /// <summary>The object's values of the catalogue named as its type (the type catalogue).</summary>
        public ResponseCatalogueValue FindTypeCatalogueValue() =>
            Fields?.FirstOrDefault(x => string.Equals(x.Catalogue?.Name, Definition?.Name, StringComparison.CurrentCultureIgnoreCase));
    }
}
