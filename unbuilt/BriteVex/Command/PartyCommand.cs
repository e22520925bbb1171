using System;
using System.Collections.Generic;
using ConveyanceLink.Core;
using ConveyanceLink.Core.CustomProperties.Values.Gender.Value;
using ConveyanceLink.Core.DefaultOtherParties;
using ConveyanceLink.Core.PropertyOrganisationRelationships;
using BriteVex.Matter;
using BriteVex.Parties;
using Evosquare.Core;
using Evosquare.Core.DataAccess;
using BriteVex.Helpers;

namespace BriteVex.Command
{
    /// <summary>
    /// Reads and saves parties and party types. Every library fetch runs inside the shared
    /// BaseObject.lockObj after connection.Connect(), because Connect writes static connection
    /// strings that other commands also set.
    /// </summary>
    public class PartyCommand : CommandBase
    {
        private CustomFieldCommand customFieldCom;

        public PartyCommand(Connection connection)
            : base(connection)
        {
            customFieldCom = new CustomFieldCommand(connection);
        }

        /// <summary>
        /// Gets a Party Type.
        /// </summary>
        /// <param name="id">The ID of the party type.</param>
        /// <returns>The Party Type</returns>
        public PartyType GetPartyType(Guid id)
        {
            // An empty ID gives a blank PartyType without touching the database.
            if (id == Guid.Empty)
                return new PartyType();

            OrganisationType rpmPartyType;

            // The lock covers Connect and the constructor together, so no other caller can repoint
            // the static connection string between them.
            lock (BaseObject.lockObj)
            {
                connection.Connect();
                rpmPartyType = new OrganisationType(id);
            }

            return GetPartyType(rpmPartyType);
        }

        /// <summary>
        /// Converts a RPM organisation type into a LANRERO Party Type.
        /// </summary>
        /// <param name="rpmPartyType">The RPM party type.</param>
        /// <returns></returns>
        internal PartyType GetPartyType(OrganisationType rpmPartyType)
        {
            // A null input still gives a new, empty PartyType, so callers never receive null.
            PartyType partyType;

            if (rpmPartyType != null)
            {
                partyType = new PartyType();
                partyType.LoadRPMStoredObject(rpmPartyType, connection);
            }
            else
            {
                partyType = new PartyType();
            }

            return partyType;
        }

        /// <summary>
        /// Gets a list of party types.
        /// </summary>
        /// <returns>A list of party types</returns>
        public List<PartyType> GetPartyTypes()
        {
            List<PartyType> partyTypes = new List<PartyType>();

            OrganisationTypeCollection rpmPartyTypes = null;
            lock (BaseObject.lockObj)
            {
                connection.Connect();
                // Only the fetch is locked; converting each item runs afterwards, outside the
                // lock.
                rpmPartyTypes = OrganisationTypeFactory.GetOrganisationTypes();
            }

            if (rpmPartyTypes != null)
            {
                foreach (OrganisationType rpmPartyType in rpmPartyTypes)
                    partyTypes.Add(GetPartyType(rpmPartyType));
            }

            return partyTypes;
        }

        /// <summary>
        /// Gets a list of allowed parties, based on the matter type (case type).
        /// </summary>
        /// <param name="matterType">The matter type.</param>
        /// <returns>List of allowed party types</returns>
        public List<PartyType> GetAllowedPartyTypesByMatterType(MatterType matterType)
        {
            // Filters the whole relationship list in memory. The result keeps the display-name
            // order from GetSortedByDisplayName and may hold the same party type more than once if
            // several relationships point to it.
            List<PartyType> partyTypes = new List<PartyType>();

            List<PropertyOrganisationRelationship> propertyPartyRelationships;
            lock (BaseObject.lockObj)
            {
                connection.Connect();
                propertyPartyRelationships = PropertyOrganisationRelationshipFactory.Default.GetCollection().GetSortedByDisplayName();
            }

            foreach (PropertyOrganisationRelationship propertyPartyRelationship in propertyPartyRelationships)
            {
                // matterType must not be null. Relationships are matched on PropertyTypeID, so a
                // matter type's ID is treated as a property type ID.
                if (propertyPartyRelationship.PropertyTypeID == matterType.ID)
                {
                    partyTypes.Add(GetPartyType(propertyPartyRelationship.OrganisationType));
                }
            }
            return partyTypes;
        }

        /// <summary>
        /// Gets a Party.
        /// </summary>
        /// <param name="id">The ID of the party.</param>
        /// <returns>A party</returns>
        public Party GetParty(Guid id)
        {
            return GetParty(id, false);
        }

        /// <summary>
        /// ignoreCustomFields is passed through to LoadRPMStoredObject. The public overload always
        /// passes false, so custom fields are loaded.
        /// </summary>
        internal Party GetParty(Guid id, bool ignoreCustomFields)
        {
            // An empty ID gives a blank Party without a lookup.
            if (id == Guid.Empty)
                return new Party();

            Organisation rpmParty = GetRPMParty(id);
            return GetParty(rpmParty, ignoreCustomFields);
        }

        /// <summary>
        /// Converts a RPM organisation into a LANRERO party.
        /// </summary>
        /// <param name="rpmParty">The RPM party.</param>
        /// <returns></returns>
        private Party GetParty(Organisation rpmParty, bool ignoreCustomFields)
        {
            Party party;

            // Null becomes an empty Party rather than null.
            if (rpmParty != null)
            {
                party = new Party();
                party.LoadRPMStoredObject(rpmParty, connection, ignoreCustomFields);
            }
            else
            {
                party = new Party();
            }

            return party;
        }

        /// <summary>
        /// Stores a party in the database.
        /// </summary>
        /// <param name="party">The party.</param>
        public void SaveParty(Party party)
        {
            // Saves straight through the party and does not lock here.
            party.Save(connection);
        }

        /// <summary>
        /// Adds a Party Type to a party.
        /// </summary>
        /// <param name="party">The party</param>
        /// <param name="partyType">Party Type to add</param>
        public void AddPartyType(Party party, PartyType partyType)
        {
            // The change is saved at once, so each add costs one database write.
            party.AddPartyType(partyType);
            SaveParty(party);
        }

        /// <summary>
        /// Removes a party type from a party.
        /// </summary>
        /// <param name="party">The party</param>
        /// <param name="partyType">Party type to remove</param>
        public void RemovePartyType(Party party, PartyType partyType)
        {
            party.RemovePartyType(partyType);
            SaveParty(party);
        }

        /// <summary>
        /// Gets the list of parties.
        /// </summary>
        /// <returns>A list of parties</returns>
        public List<Party> GetParties()
        {
            // Lists every organisation except those with a non-empty Usr value.
            List<Party> parties = new List<Party>();

            OrganisationCollection rpmParties = null;
            lock (BaseObject.lockObj)
            {
                connection.Connect();
                rpmParties = OrganisationFactory.Default.GetOrganisations();
            }

            if (rpmParties != null)
            {
                foreach (Organisation rpmParty in rpmParties)
                {
                    // Only organisations whose Usr is null or empty are returned.
                    if (String.IsNullOrEmpty(rpmParty.Usr))
                    {
                        parties.Add(GetParty(rpmParty, false));
                    }
                }
            }

            return parties;
        }

        /// <summary>
        /// Gets all parties by party type.
        /// </summary>
        /// <param name="partyTypes">Party Types</param>
        /// <returns>List of parties based on party types</returns>
        public List<Party> GetPartiesByType(List<PartyType> partyTypes)
        {
            List<Guid> ids = new List<Guid>();

            foreach (PartyType partyType in partyTypes)
                ids.Add(partyType.ID);

            return GetPartiesByType(ids);
        }

        /// <summary>
        /// Unlike GetParties, this does not filter on Usr.
        /// </summary>
        private List<Party> GetPartiesByType(List<Guid> partyTypeIds)
        {
            List<Party> parties = new List<Party>();

            OrganisationCollection rpmParties = null;
            lock (BaseObject.lockObj)
            {
                connection.Connect();
                rpmParties = OrganisationFactory.Default.GetMultipleTypesView(partyTypeIds);
            }

            if (rpmParties != null)
            {
                foreach (Organisation rpmParty in rpmParties)
                {
                    parties.Add(GetParty(rpmParty, false));
                }
            }

            return parties;
        }

        /// <summary>
        /// Gets a list of defaults parties, based on case type.
        /// </summary>
        /// <param name="matterType">The matter type (case types)</param>
        /// <returns>List of default parties</returns>
        public List<OtherMatterParty> GetDefaultParties(MatterType matterType)
        {
            List<OtherMatterParty> defaultParties = new List<OtherMatterParty>();

            ConveyanceLink.Core.PropertyType propertyType;
            DefaultOtherPartyCollection rpmDefaultOtherParties;
            lock (BaseObject.lockObj)
            {
                connection.Connect();
                // matterType must not be null. Its ID is looked up as a property type ID.
                propertyType = PropertyTypeFactory.Static.GetInstance(matterType.ID);
                // GetDefaultOtherParties is called inside the lock because it may read the
                // database.
                rpmDefaultOtherParties = propertyType.GetDefaultOtherParties();
            }

            if (rpmDefaultOtherParties != null)
            {
                foreach (DefaultOtherParty rpmOtherParty in rpmDefaultOtherParties)
                {
                    Party party = GetParty(rpmOtherParty.Organisation, false);
                    // The relationship may be null when the library gives none, so
                    // OtherMatterParty can hold a null relationship.
                    PartyMatterRelationship partyMatterRelationship = GetPartyMatterRelationship(rpmOtherParty.Relationship, false);
                    OtherMatterParty defaultParty = new OtherMatterParty(party, partyMatterRelationship);
                    defaultParties.Add(defaultParty);
                }
            }
            return defaultParties;
        }

        /// <summary>
        /// Returns null for a null input, unlike the other converters, which return an empty
        /// object.
        /// </summary>
        private PartyMatterRelationship GetPartyMatterRelationship(PropertyOrganisationRelationship rpmRelationship, bool ignoreCustomFields)
        {
            PartyMatterRelationship propertyPartyRelationship = null;
            if (rpmRelationship != null)
            {
                propertyPartyRelationship = new PartyMatterRelationship();
                propertyPartyRelationship.LoadRPMStoredObject(rpmRelationship, connection, ignoreCustomFields);
            }
            return propertyPartyRelationship;
        }

        /// <summary>
        /// Gets all party matter relationships, based on a matter type.
        /// </summary>
        /// <param name="matterType">Case type</param>
        /// <returns>List of matter relationships</returns>
        public List<PartyMatterRelationship> GetPartyMatterRelationships(MatterType matterType)
        {
            List<PartyMatterRelationship> partyPropertyRelationships = new List<PartyMatterRelationship>();

            PropertyOrganisationRelationshipCollection rpmRelationships = null;
            lock (BaseObject.lockObj)
            {
                connection.Connect();
                rpmRelationships = PropertyOrganisationRelationshipFactory.Default.GetPropertyTypeCollection(matterType.ID);
            }

            if (rpmRelationships != null)
            {
                foreach (PropertyOrganisationRelationship rpmRelationship in rpmRelationships)
                {
                    PartyMatterRelationship matterRelationship = new PartyMatterRelationship();
                    // Custom fields are skipped (true) for each relationship in this list.
                    matterRelationship.LoadRPMStoredObject(rpmRelationship, connection, true);
                    partyPropertyRelationships.Add(matterRelationship);
                }
            }
            return partyPropertyRelationships;
        }

        /// <summary>
        /// Gets a list of parties by a particular party-property relationship.
        /// </summary>
        /// <param name="partyPropertyRelationship">Party-Property Relationship</param>
        /// <returns>List of parties of that type</returns>
        public List<Party> GetPartiesByPartyMatterRelationship(PartyMatterRelationship partyPropertyRelationship)
        {
            List<Guid> partyTypeIds = new List<Guid>();
            // Only the relationship's single PartyTypeID is used to select parties.
            partyTypeIds.Add(partyPropertyRelationship.PartyTypeID);
            return GetPartiesByType(partyTypeIds);
        }

        private Options.Domicile GetAPIDomicile(string rpmDomicileName)
        {
            return Options.StringToDomicile(rpmDomicileName);
        }

        private Options.EmploymentStatus GetAPIEmploymentStatus(string rpmEmploymentStatusName) {
            return Options.StringToEmploymentStatus(rpmEmploymentStatusName);
        }

        private Options.MaritalStatus GetAPIMaritalStatus(string rpmMaritalStatusName) {
            return Options.StringToMaritalStatus(rpmMaritalStatusName);
        }

        private Options.Gender GetAPIGender(GenderValue rpmGender) {
            return Options.StringToGender(rpmGender.ToString());
        }

        /// <summary>
        /// Builds the library organisation under the lock. The constructor is what reads the
        /// record.
        /// </summary>
        internal Organisation GetRPMParty(Guid id)
        {
            Organisation rpmParty = null;
            lock (BaseObject.lockObj)
            {
                connection.Connect();
                rpmParty = new Organisation(id);
            }
            return rpmParty;
        }
    }
}
