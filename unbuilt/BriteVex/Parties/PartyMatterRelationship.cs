/*
 * Describes which party type may relate to which matter type, loaded from an RPM
 * PropertyOrganisationRelationship. The base load fills the shared members first, then the two IDs
 * are copied across. Each setter raises a change notification when the value differs.
 */
using System;
using Evosquare.Core.Base;
using ConveyanceLink.Core;
using ConveyanceLink.Core.PropertyOrganisationRelationships;

namespace BriteVex.Parties
{
    public class PartyMatterRelationship : BaseRPMObject
    {
        #region Private-Class Vars
        /// <summary>
        /// Both IDs stay Guid.Empty until loaded or set.
        /// </summary>
        private Guid FMatterTypeID = Guid.Empty;
        private Guid FPartyTypeID = Guid.Empty;
        #endregion

        #region Public methods
        public Guid MatterTypeID
        {
            get { return FMatterTypeID; }
            set
            {
                if (value != FMatterTypeID)
                {
                    FMatterTypeID = value;
                    OnPropertyChanged("MatterTypeID");
                }
            }
        }

        public Guid PartyTypeID
        {
            get { return FPartyTypeID; }
            set
            {
                if (value != FPartyTypeID)
                {
                    FPartyTypeID = value;
                    OnPropertyChanged("PartyTypeID");
                }
            }
        }

        public PartyMatterRelationship() 
        {
        }
        #endregion

        #region Base Class Override Methods
        internal override Type GetRPMObjectType()
        {
            return typeof(PropertyOrganisationRelationship);
        }

        internal override void LoadRPMStoredObject(ConveyanceLink.Core.BaseStoredObject rpmObject, Connection connection, bool ignoreCustomFields)
        {
            base.LoadRPMStoredObject(rpmObject, connection, ignoreCustomFields);

            // The cast throws InvalidCastException for any other stored type; PropertyTypeID feeds
            // MatterTypeID and OrganisationTypeID feeds PartyTypeID.
            this.MatterTypeID = ((PropertyOrganisationRelationship)rpmObject).PropertyTypeID;
            this.PartyTypeID = ((PropertyOrganisationRelationship)rpmObject).OrganisationTypeID;
        }
        #endregion
    }
}
