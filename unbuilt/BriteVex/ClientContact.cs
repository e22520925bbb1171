using System;
using ConveyanceLink.Core;
using ConveyanceLink.Core.Client;
using BriteVex.Exceptions;
using BriteVex.Helpers;
using Evosquare.Core;

namespace BriteVex
{
    /// <summary>
    /// RPM client contact people to be used in the RPM matter.
    /// </summary>
    public class ClientContact : User
    {
        private string FNotes = string.Empty;
        private bool FNotesAreImportant;
        /// <summary>
        /// -1 until loaded from a stored record.
        /// </summary>
        private int FClientContainerID = -1;
        private Client FClient;
        private bool FIsPrimaryContact = false;

        /// <summary>
        /// Notes regarding the client.
        /// </summary>
        public string Notes
        {
            get { return FNotes; }
            set
            {
                if (value != FNotes)
                {
                    FNotes = value;
                    OnPropertyChanged("Notes");
                }
            }
        }

        /// <summary>
        /// Notes are important. Prompt user before allowing them to continue with the matter.
        /// </summary>
        public bool NotesAreImportant
        {
            get { return FNotesAreImportant; }
            set
            {
                if (value != FNotesAreImportant)
                {
                    FNotesAreImportant = value;
                    OnPropertyChanged("NotesAreImportant");
                }
            }
        }
        
        /// <summary>
        /// ID of the client contact. Used in RPM link this object to its equivalent RPM object, as ClientContact
        /// objects do not have a item prefix in the windows client.
        /// </summary>
        public int ClientContainerID
        {
            get { return FClientContainerID; }
            private set
            {
                if (value != FClientContainerID)
                {
                    FClientContainerID = value;
                    OnPropertyChanged("ClientContainerID");
                }
            }
        }

        internal Client Client
        {
            get { return FClient; }
            set
            {
                if (value != FClient)
                {
                    FClient = value;
                    OnPropertyChanged("Client");
                }
            }
        }

        /// <summary>
        /// Defines if the Client Contact is the primary client contact
        /// </summary>
        public bool IsPrimaryContact
        {
            get { return FIsPrimaryContact; }
            internal set
            {
                if (value != FIsPrimaryContact)
                {
                    FIsPrimaryContact = value;
                }
            }
        }

        /// <summary>
        /// Creates a new API client contact object
        /// </summary>
        public ClientContact()
            :base()
        {
            NewObjectName = "New Client Contact";
            userType = UserTypeOptions.ClientContact;
        }

        #region RPM Mapping

        internal override Type GetRPMObjectType()
        {
            return base.GetRPMObjectType();
        }

        internal override void LoadRPMStoredObject(BaseStoredObject rpmObject, Connection connection, bool ignoreCustomFields)
        {
            base.LoadRPMStoredObject(rpmObject, connection, ignoreCustomFields);
            Notes = ((ConveyanceLink.Core.User)rpmObject).Notes;
            NotesAreImportant = ((ConveyanceLink.Core.User)rpmObject).ImportantNotes;
            // The integer ID of the stored record is copied here and is only set by loading.
            ClientContainerID = ((ConveyanceLink.Core.User)rpmObject).IntID;
        }

        internal override void Save(Connection connection)
        {
            // A client is required before anything is touched, because new contacts are created
            // through a factory tied to that client.
            if (Client == null)
            {
                throw new Exception("Unable to save client contact '" + Name + "'. RPM Client object cannot be null.");
            }

            ConveyanceLink.Core.User rpmUser = null;

            lock (lockObj)
            {
                connection.Connect();

                if (IsNew)
                {
                    ClientContactFactory clientContactFactory = new ClientContactFactory(Client);
                    rpmUser = clientContactFactory.Create(false, NewID);
                    // A new contact gets the next sequence index within its client group; existing
                    // contacts keep theirs.
                    rpmUser.GroupSequenceIndex = ClientFactory.Default.GetNextContactGroupSequenceIndex(Client);
                }
                else
                {
                    rpmUser = UserFactory.Static.GetInstance(ID);
                }
            }

            PopulateRPMStoredObject(rpmUser, connection);
            SaveRPMStoredObject(rpmUser, connection);
        }

        protected override void PopulateRPMStoredObject(BaseStoredObject rpmObject, Connection connection)
        {
            base.PopulateRPMStoredObject(rpmObject, connection);
            ConveyanceLink.Core.User rpmUser = (ConveyanceLink.Core.User)rpmObject;

            rpmUser.Notes = Notes;
            rpmUser.ImportantNotes = NotesAreImportant;
        }
        #endregion

        /// <summary>
        /// NewID while unsaved, which the first save makes the ID, so unsaved contacts differ from
        /// each other and keep their hash code once saved; otherwise the ID.
        /// </summary>
        private Guid EqualityID
        {
            get { return IsNew ? NewID : ID; }
        }

        public override bool Equals(object obj)
        {
            // Equality and the hash code both depend only on EqualityID.
            if (obj is ClientContact && ((ClientContact)obj).EqualityID == EqualityID)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public override int GetHashCode()
        {
            return EqualityID.GetHashCode();
        }
    }
}
