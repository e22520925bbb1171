using System;
using System.Linq;

namespace BriteVex
{
    /// <summary>
    /// Represents a type of Property.
    /// </summary>
    public class PropertyType : BaseRPMObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PropertyType"/> class.
        /// </summary>
        public PropertyType()
        {
        }

        /// <summary>
        /// Gets the RPM internal object type of the object.
        /// </summary>
        /// <returns>Returns the the type of the RPM internal object type.</returns>
        internal override Type GetRPMObjectType()
        {
            // Property types are held in the store as custom attributes, not as a dedicated type.
            return typeof(ConveyanceLink.Core.CustomAttribute);
        }

        /// <summary>
        /// Loads this instance from a LorrotraPM PropertyType.
        /// </summary>
        /// <param name="rpmObject">The LorrotraPM PropertyType object to load from.</param>
        /// <param name="connection">Connection data.</param>
        internal void LoadRPMStoredObject(ConveyanceLink.Core.CustomAttribute rpmObject, Connection connection)
        {
            // Only the ID and the display name are copied.
            ID = rpmObject.ID;
            Name = rpmObject.DisplayName;
        }
    }
}
