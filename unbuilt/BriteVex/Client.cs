/*
 * Wraps a stored client record and its contacts, and copies data between the two in both
 * directions. LoadRPMStoredObject reads the client's flags, account number and company details,
 * and builds a ClientContact for each stored user, marking the one whose ID matches the primary
 * user. Save writes the fields back under lockObj, stores the record, saves every contact against
 * it, refreshes the record's user data and stores it again. Contacts are kept in FContacts,
 * including those marked deleted, and callers see only the live ones through a cached list. That
 * cache is rebuilt after AddContact or RemoveContact sets contactsChanged.
 */
using ConveyanceLink.Core.Client;
using System;
using System.Collections.Generic;
using System.Linq;
using Evosquare.Core.Database;
using Evosquare.Core.Model;
using BriteVex.Command;
using BriteVex.Helpers;
using BriteVex.Helpers.Options;
using ConveyanceLink.Core.CustomProperties;
using ConveyanceLink.Core.Matter;
using ConveyanceLink.Core;
using System.Collections.ObjectModel;
using ClientRPM = ConveyanceLink.Core.Client.Client;
using ConveyanceLink.Core.StoredObjectClasses;
using InternalHelper = BriteVex.Helpers.InternalHelper;
using System.Data.SqlTypes;

namespace BriteVex
{
    public class Client : BaseRPMObject
    {
        private String FAccountNumber = String.Empty;
        private bool FIsCompany = false;
        /// <summary>
        /// Starts as an empty Company so that Save can read its fields even for an individual
        /// client that never had one assigned.
        /// </summary>
        private Company FCompany = new Company();
        /// <summary>
        /// Holds every contact, including those flagged IsDeleted, because Save still passes
        /// deleted ones to ClientContact.Save.
        /// </summary>
        private List<ClientContact> FContacts = new List<ClientContact>();
        private int FContainerID;

        public Client()
            : base()
        {
        }

        public string AccountNumber
        {
            get { return FAccountNumber; }
            set
            {
                if (value != FAccountNumber)
                {
                    FAccountNumber = value;
                    OnPropertyChanged("AccountNumber");
                }
            }
        }

        public bool IsCompany
        {
            get { return FIsCompany; }
            set
            {
                if (value != FIsCompany)
                {
                    FIsCompany = value;
                    OnPropertyChanged("IsCompany");
                }
            }
        }

        public Company Company
        {
            get { return FCompany; }
            set
            {
                if (value != FCompany)
                {
                    FCompany = value;
                    OnPropertyChanged("Company");
                }
            }
        }

        /// <summary>
        /// Copied from the stored record's IntID on load; nothing outside this class can set it.
        /// </summary>
        public int ContainerID
        {
            get { return FContainerID; }
            private set
            {
                if (value != FContainerID)
                {
                    FContainerID = value;
                    OnPropertyChanged("ContainerID");
                }
            }
        }

        /// <summary>
        /// Wraps the cached live list, which is cleared and refilled in place, so a collection
        /// handed out earlier shows later rebuilds.
        /// </summary>
        public ReadOnlyCollection<ClientContact> Contacts
        {
            get { return GetLiveContacts().AsReadOnly(); }
        }

        internal override Type GetRPMObjectType()
        {
            return typeof(ConveyanceLink.Core.Client.Client);
        }

        internal override void LoadRPMStoredObject(BaseStoredObject rpmObject, Connection connection, bool ignoreCustomFields)
        {
            base.LoadRPMStoredObject(rpmObject, connection, ignoreCustomFields);

            UserCommand cmd = new UserCommand(connection);

            // The primary user's ID is read before the loop so each loaded contact can be flagged
            // by comparing IDs.
            Guid primaryUserId = ((ConveyanceLink.Core.Client.Client)rpmObject).GetPrimaryUser().ID;

            ClientRPM rpmClient = (ConveyanceLink.Core.Client.Client)rpmObject;

            this.IsCompany = rpmClient.IsCompany;
            this.AccountNumber = rpmClient.AccountNumber;
            this.ContainerID = rpmClient.IntID;

            // Company details are read only for company clients; for individuals the Company keeps
            // its previous or default value.
            if (IsCompany)
            {
                new GeneralCommand(connection);

                this.Company = new Company(rpmClient.CompanyName,
                    InternalHelper.RPMVisibleAddressToAPIAddress(rpmClient.CompanyAddress, connection),
                    rpmClient.VATRegistered,
                    rpmClient.VATRegistrationNumber,
                    rpmClient.CertificateNumber,
                    rpmClient.IncorporationDate,
                    rpmClient.IncorporationCountryName);
            }

            // Each contact is fetched afresh through UserCommand by user ID and appended to
            // FContacts, which contactsChanged does not track.
            foreach (ConveyanceLink.Core.User rpmContact in rpmClient.Users)
            {
                ClientContact contact = cmd.GetClientContact(rpmContact.ID);
                contact.IsPrimaryContact = (contact.ID == primaryUserId);
                FContacts.Add(contact);
            }
        }

        /// <summary>
        /// The client record is stored inside the lock, before its contacts are saved against it,
        /// so the contacts point to a record that already exists.
        /// </summary>
        internal override void Save(Connection connection)
        {
            base.Save(connection);

            ConveyanceLink.Core.Client.Client rpmObject = null;

            lock (lockObj)
            {
                connection.Connect();

                if (IsNew)
                {
                    // A new client's IntID is one more than the current highest client ID. It is
                    // read under lockObj and the record is saved before the lock is released, so
                    // no other save in this process can read the same highest ID in between.
                    rpmObject = ClientFactory.Default.Create(false, NewID);
                    rpmObject.IntID = UserFactory.Static.GetMaxClientID() + 1;
                }
                else
                {
                    rpmObject = ClientFactory.Default.GetInstance(this.ID);
                }

                // All company fields are written even when IsCompany is false, so an individual
                // client stores whatever Company currently holds.
                rpmObject.IsCompany = this.IsCompany;
                rpmObject.CompanyName = this.Company.CompanyName;
                rpmObject.CompanyAddress = InternalHelper.APIAddressToRPMVisibleAddress(this.Company.CompanyAddress, connection);
                rpmObject.VATRegistered = this.Company.VatRegistered;
                rpmObject.VATRegistrationNumber = this.Company.VatNumber;
                rpmObject.CertificateNumber = this.Company.CertificateNumber;
                rpmObject.IncorporationDate = this.Company.IncorporationDate;
                rpmObject.IncorporationCountryName = this.Company.IncorporationCountry;

                SaveRPMStoredObject(rpmObject, connection);
            }

            // If it is an individual and we are adding a new client, the first
            // contact added to the company assumes identitiy of company
            if ((rpmObject.Users.Count() == 1) && (rpmObject.Users[0].GroupSequenceIndex < 0) && (Contacts.Count > 1))
            {
                // For example, one stored user with index -1 and two live contacts gives that user
                // index 0.
                rpmObject.Users[0].GroupSequenceIndex = 0;
            }

            // Each contact, deleted or not, is tied to the stored record and gets the client's
            // account number as its user name.
            foreach (ClientContact contact in FContacts)
            {
                contact.Client = rpmObject;
                contact.UserName = this.AccountNumber;
                contact.Save(connection);
            }

            // After the contacts are saved, the record's user list, count and names are refreshed,
            // and the record is stored a second time so these derived values are kept.
            rpmObject.InvalidateUsers();
            rpmObject.UsersCountChanged();
            rpmObject.UpdateClientNames();

            SaveRPMStoredObject(rpmObject, connection);
        }

        /// <summary>
        /// The contact becomes primary only when FContacts is empty; contacts marked deleted still
        /// count, so it is not made primary if earlier contacts were removed.
        /// </summary>
        public void AddContact(ClientContact clientContact)
        {
            if (FContacts.Count == 0)
            {
                clientContact.IsPrimaryContact = true;
            }

            FContacts.Add(clientContact);

            contactsChanged = true;
        }

        /// <summary>
        /// Contacts are flagged rather than removed from the list, so Save still sees them. Every
        /// contact with a matching ID is flagged. The exception is thrown before any flag is set on
        /// a primary contact.
        /// </summary>
        public void RemoveContact(Guid clientContactId)
        {
            foreach (ClientContact contact in FContacts)
            {
                if (contact.ID == clientContactId)
                {
                    if (contact.IsPrimaryContact)
                    {
                        // At the moment, we are throwing an exception in the case of attempting to delete a primary contact but we
                        // could just silently ignore it if we wanted to.
                        throw new Exception("Client contact '" + contact.DisplayName + "' is the primary contact and therefore cannot be deleted.");
                    }

                    contact.IsDeleted = true;
                    contactsChanged = true;
                }
            }
        }

        /// <summary>
        /// Cache of the non-deleted contacts; contactsChanged forces it to be rebuilt on its next
        /// read.
        /// </summary>
        List<ClientContact> liveContacts;
        bool contactsChanged;

        /// <summary>
        /// Builds the list on first use, and on later calls only when contactsChanged is set. It
        /// clears the flag and refills the same list from FContacts, skipping contacts marked
        /// deleted.
        /// </summary>
        private List<ClientContact> GetLiveContacts()
        {
            if (liveContacts == null || contactsChanged)
            {
                if (liveContacts == null)
                {
                    liveContacts = new List<ClientContact>();
                }
                else
                {
                    liveContacts.Clear();
                }
                if (contactsChanged)
                {
                    contactsChanged = false;
                }

                if (FContacts != null)
                {
                    foreach (ClientContact contact in FContacts)
                    {
                        if (!contact.IsDeleted)
                        {
                            liveContacts.Add(contact);
                        }
                    }
                }
            }

            return liveContacts;
        }

        private ConveyanceLink.Core.User FindContact(List<ConveyanceLink.Core.User> rpmClientContacts, Guid id)
        {
            ConveyanceLink.Core.User foundContact = null;

            foreach (ConveyanceLink.Core.User contact in rpmClientContacts)
            {
                if (contact.ID == id)
                {
                    foundContact = contact;

                    break;
                }
            }

            return foundContact;
        }

        /// <summary>
        /// Contact names come from live contacts only. A company shows as its name followed by the
        /// names in brackets, and an individual as the names alone.
        /// </summary>
        protected override string GetDisplayName()
        {
            string displayName;
            string contactNames = string.Empty;

            NorraTo.StringList stringList = new NorraTo.StringList();
            foreach (ClientContact contact in Contacts)
            {
                stringList.Add(contact.DisplayName);
            }
            contactNames = stringList.ToString(", ", " and ");

            if (IsCompany)
            {
                displayName = Company.CompanyName + " (" + contactNames + ")";
            }
            else
            {
                displayName = contactNames;
            }

            // Only an individual with no live contacts reaches this, since a company's name always
            // includes the brackets.
            if (displayName.Length == 0)
            {
                displayName = NewObjectName;
            }

            return displayName;
        }

        /// <summary>
        /// Identity rests on ID alone, and GetHashCode follows the same rule, so two instances for
        /// the same stored client compare equal.
        /// </summary>
        public override Boolean Equals(Object obj)
        {
            Client client = obj as Client;

            return client != null && this.ID == client.ID;
        }

        public override int GetHashCode()
        {
            return this.ID.GetHashCode();
        }

        /// <summary>
        /// Searches live contacts only and returns the first one flagged primary, or null if there
        /// is none.
        /// </summary>
        public ClientContact GetPrimaryContact()
        {
            foreach (ClientContact contact in this.Contacts)
            {
                if (contact.IsPrimaryContact)
                {
                    return contact;
                }
            }

            return null;
        }
    }
}
