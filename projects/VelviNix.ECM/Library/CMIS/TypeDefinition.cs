using System;
using System.Linq;
using DotCMIS.Client;
using DotCMIS.Data;

namespace PriraTor.Connectors.VelviNix.Ecm.Library.CMIS
{
    /// <summary>
    /// One object type and the properties it defines.
    /// </summary>
    internal class TypeDefinition
    {
        private readonly IObjectType _type;

        public TypeDefinition(IObjectType type)
        {
            _type = type;
        }

        public bool HasProperty(string property_id)
        {
            return _type.PropertyDefinitions.Any(p => p.Id == property_id);
        }

        /// <summary>
        /// Throws when the type does not define the property.
        /// </summary>
        public IPropertyDefinition GetProperty(string property_id)
        {
            return _type.PropertyDefinitions.FirstOrDefault(p => p.Id == property_id)
                ?? throw new InvalidOperationException($"Type '{_type.Id}' has no property '{property_id}'");
        }
    }
}
