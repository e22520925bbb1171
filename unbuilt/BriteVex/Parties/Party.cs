using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Linq;

namespace BriteVex.Parties
{
    /// <summary>
    /// Represents a LorrotraPM Organisation.
    /// </summary>
    public class Party : BaseRPMObject
    {
        /// <summary>
        /// Gets or sets a value indicating the DX number of the Party.
        /// </summary>
        public string DXNumber
        {
            // Setters in this class raise OnPropertyChanged only when the new value differs from
            // the stored one, so assigning the same value again raises no event.
            get
            {
                return FDXNumber;
            }
            set
            {
                if (value != FDXNumber)
                {
                    FDXNumber = value;
                    OnPropertyChanged("DXNumber");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating the DX exchange of the Party.
        /// </summary>
        public string DXExchange
        {
            get
            {
                return FDXExchange;
            }
            set
            {
                if (value != FDXExchange)
                {
                    FDXExchange = value;
                    OnPropertyChanged("DXExchange");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating the contact details of the Party.
        /// </summary>
        public ContactDetailsSimple ContactDetails
        {
            get
            {
                return FContactDetails;
            }
            set
            {
                if (value != FContactDetails)
                {
                    FContactDetails = value;
                    OnPropertyChanged("ContactDetails");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating the address of the Party.
        /// </summary>
        public Address Address
        {
            get
            {
                return FAddress;
            }
            set
            {
                if (value != FAddress)
                {
                    FAddress = value;
                    OnPropertyChanged("Address");
                }
            }
        }

        /// <summary>
        /// Gets a value indicating the read-only collection of PartyType a Party has.
        /// </summary>
        public System.Collections.ObjectModel.ReadOnlyCollection<PartyType> TypeCollection
        {
            get
            {
                // AsReadOnly wraps the live list rather than copying it, so later AddPartyType and
                // RemovePartyType calls show through an instance already handed out.
                return FTypeCollection.AsReadOnly();
            }
        }

        /// <summary>
        /// Gets a value indicating the Party party types to be displayed.
        /// </summary>
        public string TypesDisplay
        {
            get
            {
                // Each PartyType is turned into text with its ToString() and the results are
                // joined with ", "; an empty collection gives an empty string.
                return string.Join(", ", FTypeCollection);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating the <see cref="BriteVex.Parties.Details.AgentDetails">Details</see> of this Party.
        /// </summary>
        public Details.AgentDetails AgentDetails
        {
            get
            {
                return FAgentDetails;
            }
            set
            {
                if (value != FAgentDetails)
                {
                    FAgentDetails = value;
                    OnPropertyChanged("AgentDetails");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating the <see cref="BriteVex.Parties.Details.BankDetails">Details</see> of this Party.
        /// </summary>
        public Details.BankDetails BankDetails
        {
            get
            {
                return FBankDetails;
            }
            set
            {
                if (value != FBankDetails)
                {
                    FBankDetails = value;
                    OnPropertyChanged("BankDetails");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating the <see cref="BriteVex.Parties.Details.IndividualDetails">Details</see> of this Party.
        /// </summary>
        public Details.IndividualDetails IndividualDetails
        {
            get
            {
                return FIndividualDetails;
            }
            set
            {
                if (value != FIndividualDetails)
                {
                    FIndividualDetails = value;
                    OnPropertyChanged("IndividualDetails");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating the <see cref="BriteVex.Parties.Details.SolicitorDetails">Details</see> of this Party.
        /// </summary>
        public Details.SolicitorDetails SolicitorDetails
        {
            get
            {
                return FSolicitorDetails;
            }
            set
            {
                if (value != FSolicitorDetails)
                {
                    FSolicitorDetails = value;
                    OnPropertyChanged("SolicitorDetails");
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether any <see cref="PartyType"/> have been added or removed since loading.
        /// </summary>
        public bool TypesChanged
        {
            get
            {
                return FTypesChanged;
            }
            private set
            {
                if (value != FTypesChanged)
                {
                    FTypesChanged = value;
                }
            }
        }

        // Private instance variables below here.
        
        private string FDXNumber = string.Empty;
        private string FDXExchange = string.Empty;
        private ContactDetailsSimple FContactDetails = new ContactDetailsSimple();
        private Address FAddress = new Address();
        /// <summary>
        /// Holds no duplicates by ID, because AddPartyType checks Contains, which uses
        /// PartyType.Equals.
        /// </summary>
        private List<PartyType> FTypeCollection = new List<PartyType>();
        private bool FTypesChanged;
        private Details.AgentDetails FAgentDetails = new Details.AgentDetails();
        private Details.BankDetails FBankDetails = new Details.BankDetails();
        private Details.IndividualDetails FIndividualDetails = new Details.IndividualDetails();
        private Details.SolicitorDetails FSolicitorDetails = new Details.SolicitorDetails();

        /// <summary>
        /// Initializes a new instance of the <see cref="Party"/> class.
        /// </summary>
        public Party()
        {
            NewObjectName = "New Party";
        }

        /// <summary>
        /// Gets the RPM internal object type of the object.
        /// </summary>
        /// <returns>Returns the type of the RPM internal object type.</returns>
        internal override Type GetRPMObjectType()
        {
            return typeof(ConveyanceLink.Core.Organisation);
        }

        /// <summary>
        /// Loads this instance from a LorrotraPM internal Organisation object.
        /// </summary>
        /// <param name="rpmObject">LorrotraPM internal Organisation object to load from.</param>
        /// <param name="connection">Connection data.</param>
        /// <param name="ignoreCustomFields">True to force ignore of custom fields.</param>
        internal override void LoadRPMStoredObject(ConveyanceLink.Core.BaseStoredObject rpmObject, Connection connection, bool ignoreCustomFields)
        {
            // Callers must pass an Organisation; any other type leaves rpmParty null, and the
            // field reads below throw NullReferenceException.
            var rpmParty = rpmObject as ConveyanceLink.Core.Organisation;

            // Name is assigned after the base load, so FirmName wins over anything the base load
            // puts in Name.
            base.LoadRPMStoredObject(rpmObject, connection, ignoreCustomFields);

            Name = rpmParty.FirmName;
            DXNumber = rpmParty.DxNumber;
            DXExchange = rpmParty.DxExchange;
            Address = Helpers.InternalHelper.RPMVisibleAddressToAPIAddress(rpmParty.GetVisibleAddress(), connection);
            ContactDetails = new ContactDetailsSimple(rpmParty.Phone, rpmParty.Fax, rpmParty.Email);
            // The detail objects are changed in place rather than replaced, so no PropertyChanged
            // for AgentDetails, BankDetails, IndividualDetails or SolicitorDetails is raised on
            // this Party.
            AgentDetails.AgentID = rpmParty.AgentIDForRegistration;
            BankDetails.BranchName = rpmParty.BranchName;
            BankDetails.SortCode = rpmParty.SortCode;
            IndividualDetails.DateOfBirth = rpmParty.DateOfBirth;
            IndividualDetails.DateOfDeath = rpmParty.DateOfDeath;
            IndividualDetails.DeathCertificateNumber = rpmParty.DeathCertificateNumber;
            IndividualDetails.PlaceOfDeath = rpmParty.PlaceOfDeath;
            // Save writes these three values back with ToString(), so the stored strings must stay
            // in a form these converters accept.
            IndividualDetails.Domicile = Helpers.Options.StringToDomicile(rpmParty.Domicile);
            IndividualDetails.EmploymentStatus = Helpers.Options.StringToEmploymentStatus(rpmParty.EmploymentStatus);
            IndividualDetails.MaritalStatus = Helpers.Options.StringToMaritalStatus(rpmParty.MaritalStatus);
            IndividualDetails.Occupation = rpmParty.Occupation;
            IndividualDetails.TaxDistrict = rpmParty.TaxDistrict;
            IndividualDetails.TaxReference = rpmParty.TaxReference;
            SolicitorDetails.FeeTotal = rpmParty.FeeTotal;
            SolicitorDetails.FeeVATPart = rpmParty.FeeVatPart;

            // Runs last. It rebuilds the party types and, unless ignoreCustomFields is true,
            // reloads custom fields.
            RefreshPartyTypes(rpmParty, connection, ignoreCustomFields);
        }

        /// <summary>
        /// Saves this instance to LorrotraPM.
        /// </summary>
        /// <param name="connection">Connection data.</param>
        internal override void Save(Connection connection)
        {
            // The base save runs before anything is created or fetched here.
            base.Save(connection);

            ConveyanceLink.Core.Organisation rpmOrganisation = null;
            
            // Connecting, creating and fetching share the static lock that Task also takes when it
            // reads a category. The instance found is then edited outside the lock.
            lock (BaseObject.lockObj)
            {
                connection.Connect();

                // A new organisation is first created from a builder so that it has an ID. Fax and
                // the fee values are not on the builder; they are written below, together with
                // everything else.
                if (IsNew)
                {
                    var rpmBuilder = new ConveyanceLink.Core.Organisation.Builder();
                    rpmBuilder.FillAddress(Helpers.InternalHelper.APIAddressToRPMVisibleAddress(Address, connection));
                    rpmBuilder.BranchName = BankDetails.BranchName;
                    rpmBuilder.DateOfBirth = IndividualDetails.DateOfBirth;
                    rpmBuilder.DateOfDeath = IndividualDetails.DateOfDeath;
                    rpmBuilder.DeathCertificateNumber = IndividualDetails.DeathCertificateNumber;
                    rpmBuilder.Domicile = IndividualDetails.Domicile.ToString();
                    rpmBuilder.DxExchange = DXExchange;
                    rpmBuilder.DxNumber = DXNumber;
                    rpmBuilder.Email = ContactDetails.Email;
                    rpmBuilder.EmploymentStatus = IndividualDetails.EmploymentStatus.ToString();
                    rpmBuilder.FirmName = Name;
                    rpmBuilder.MaritalStatus = IndividualDetails.MaritalStatus.ToString();
                    rpmBuilder.Occupation = IndividualDetails.Occupation;
                    rpmBuilder.Phone = ContactDetails.Phone;
                    rpmBuilder.PlaceOfDeath = IndividualDetails.PlaceOfDeath;
                    rpmBuilder.SortCode = BankDetails.SortCode;
                    rpmBuilder.TaxDistrict = IndividualDetails.TaxDistrict;
                    rpmBuilder.TaxReference = IndividualDetails.TaxReference;
                    
                    // From here on, ID holds the ID that Create returned.
                    ID = ConveyanceLink.Core.OrganisationFactory.Default.Create(rpmBuilder);
                }
                // New and existing parties alike are re-fetched by ID, so the field writes below
                // always go to the stored instance.
                rpmOrganisation = ConveyanceLink.Core.OrganisationFactory.Default.GetInstance(ID);
            }

            // If no organisation is found for ID, none of the field, role or custom-field writes
            // below happen.
            if (rpmOrganisation != null)
            {
                // Set simple properties.
                rpmOrganisation.FirmName = Name;
                rpmOrganisation.DxNumber = DXNumber;
                rpmOrganisation.DxExchange = DXExchange;
                rpmOrganisation.FillAddress(Helpers.InternalHelper.APIAddressToRPMVisibleAddress(Address, connection));
                rpmOrganisation.Phone = ContactDetails.Phone;
                rpmOrganisation.Fax = ContactDetails.Fax;
                rpmOrganisation.Email = ContactDetails.Email;
                rpmOrganisation.AgentIDForRegistration = AgentDetails.AgentID;
                rpmOrganisation.BranchName = BankDetails.BranchName;
                rpmOrganisation.SortCode = BankDetails.SortCode;
                rpmOrganisation.DateOfBirth = IndividualDetails.DateOfBirth;
                rpmOrganisation.DateOfDeath = IndividualDetails.DateOfDeath;
                rpmOrganisation.DeathCertificateNumber = IndividualDetails.DeathCertificateNumber;
                rpmOrganisation.PlaceOfDeath = IndividualDetails.PlaceOfDeath;
                rpmOrganisation.Domicile = IndividualDetails.Domicile.ToString();
                rpmOrganisation.EmploymentStatus = IndividualDetails.EmploymentStatus.ToString();
                rpmOrganisation.MaritalStatus = IndividualDetails.MaritalStatus.ToString();
                rpmOrganisation.Occupation = IndividualDetails.Occupation;
                rpmOrganisation.TaxDistrict = IndividualDetails.TaxDistrict;
                rpmOrganisation.TaxReference = IndividualDetails.TaxReference;
                rpmOrganisation.FeeTotal = SolicitorDetails.FeeTotal;
                rpmOrganisation.FeeVatPart = SolicitorDetails.FeeVATPart;
                
                // Roles are rewritten only after AddPartyType or RemovePartyType has changed the
                // collection.
                if (TypesChanged)
                {
                    // Clearing and then re-adding every type means that a removed type is dropped
                    // simply by being absent from TypeCollection.
                    rpmOrganisation.Roles.Clear();
                    foreach (var type in TypeCollection)
                    {
                        var rpmRole = ConveyanceLink.Core.OrganisationTypeFactory.Static.GetInstance(type.ID);
                        rpmOrganisation.Roles.Add(rpmRole);
                    }
                    rpmOrganisation.SaveRoles();
                    // Reset only after SaveRoles has returned. If it throws, the flag stays set
                    // and the roles are rewritten on the next save.
                    TypesChanged = false;
                }
                
                // Needed to make sure everything is reloaded before we save - otherwise we break things like UpdatedBy and DateUpdated.
                rpmOrganisation.DataChanged();
                
                // Fill in standard LorrotraPM base stored object properties.
                UpdateRPMBaseStoredObject(rpmOrganisation, connection);

                // Save custom fields.
                Command.CustomFieldCommand cmd = new Command.CustomFieldCommand(connection);
                // Custom fields are saved after the base stored-object fields are updated. The
                // role reload that follows reads the roles back from rpmOrganisation.
                cmd.SaveCustomFields(this);

                // Reload party roles.
                RefreshPartyTypes(rpmOrganisation, connection, false);
            }
        }

        /// <summary>
        /// Add a <see cref="PartyType"/> to the collection.
        /// </summary>
        /// <param name="partyType">The PartyType to add</param>
        internal void AddPartyType(PartyType partyType)
        {
            // Adding a type whose ID is already present does nothing and leaves TypesChanged as it
            // was.
            if (!FTypeCollection.Contains(partyType))
            {
                FTypeCollection.Add(partyType);
                TypesChanged = true;
            }
        }

        /// <summary>
        /// Remove a <see cref="PartyType"/> from the collection.
        /// </summary>
        /// <param name="partyType">The PartyType to remove</param>
        internal void RemovePartyType(PartyType partyType)
        {
            // Removing a type that is not present does nothing and leaves TypesChanged as it was.
            if (FTypeCollection.Contains(partyType))
            {
                FTypeCollection.Remove(partyType);
                TypesChanged = true;
            }
        }

        /// <summary>
        /// Refresh the <see cref="PartyType"/> collection.
        /// </summary>
        private void RefreshPartyTypes(ConveyanceLink.Core.Organisation rpmParty, Connection connection, bool ignoreCustomFields)
        {
            var party = new Command.PartyCommand(connection);
            // Both lists are cleared together so that they are rebuilt from the same roles. Custom
            // fields are refreshed only after ObjectTypeIDs has been rebuilt.
            FTypeCollection.Clear();
            ObjectTypeIDs.Clear();
            foreach (ConveyanceLink.Core.OrganisationType rpmRole in rpmParty.Roles)
            {
                // AddPartyType skips a role whose ID is already present, but the ObjectTypeIDs.Add
                // on the next line has no such check.
                AddPartyType(party.GetPartyType(rpmRole));
                ObjectTypeIDs.Add(rpmRole.CustomPropertiesObjectOwnerTypeID);
            }
            TypesChanged = false;
            if (!ignoreCustomFields)
            {
                RefreshCustomFields(connection);
            }
        }

        /// <summary>
        /// Supports comparison for this object.
        /// </summary>
        /// <param name="obj">Object to compare against.</param>
        /// <returns>True if equal.</returns>
        public override bool Equals(object obj)
        {
            var asParty = obj as Party;
            // Equality depends on ID alone. Two parties with the same ID are equal even when every
            // other field differs.
            return (asParty != null) && (ID == asParty.ID);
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
