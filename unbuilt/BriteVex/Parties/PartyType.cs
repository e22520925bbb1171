using System;
using System.Linq;

namespace BriteVex.Parties
{
    /// <summary>
    /// Represents a type of Party.
    /// </summary>
    public class PartyType : BaseRPMObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PartyType"/> class.
        /// </summary>
        internal PartyType()
        {
        }

        /// <summary>
        /// Gets the RPM internal object type of the object.
        /// </summary>
        /// <returns>Returns the the type of the RPM internal object type.</returns>
        internal override Type GetRPMObjectType()
        {
            return typeof(ConveyanceLink.Core.OrganisationType);
        }

        /// <summary>
        /// Loads this instance from a LorrotraPM PartyType.
        /// </summary>
        /// <param name="rpmObject">The LorrotraPM PartyType object to load from.</param>
        /// <param name="connection">Connection data.</param>
        internal void LoadRPMStoredObject(ConveyanceLink.Core.OrganisationType rpmObject, Connection connection)
        {
            // Only the ID and the display name are copied. There is no base load and no
            // custom-field load.
            ID = rpmObject.ID;
            Name = rpmObject.DisplayName;
        }

        /// <summary>
        /// Supports comparison for this object.
        /// </summary>
        /// <param name="obj">Object to compare against.</param>
        /// <returns>True if equal.</returns>
        public override bool Equals(object obj)
        {
            var asPartyType = (obj as PartyType);
            // Equality by ID is what Party's Contains checks rely on to keep TypeCollection free
            // of duplicates.
            return (asPartyType != null) && (asPartyType.ID == ID);
        }

        /// <summary>
        /// Supports comparison for hashable collections.
        /// </summary>
        /// <returns>Hash.</returns>
        public override int GetHashCode()
        {
            // Hashes on ID, to stay consistent with Equals.
            return ID.GetHashCode();
        }
    }
}
