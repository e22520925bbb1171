/*
 * User maps a person between the API and the stored ConveyanceLink user record, and BuyerSeller
 * and ClientContact build on it. Loading runs the base type check, which also sets ID and Name,
 * and then copies each field through the property setters, so changed values raise notifications.
 * Saving connects under lockObj and either creates a stored user with NewID or fetches the
 * existing one by ID. PopulateRPMStoredObject then copies the fields back, including userType as
 * the numeric Type. SaveRPMStoredObject persists the record and, for a new object, adopts NewID as
 * ID.
 */
using System;
using System.Linq;
using ConveyanceLink.Core;
using ConveyanceLink.Core.Branches;
using BriteVex.Exceptions;
using BriteVex.Helpers;
using BriteVex.Command;
using Evosquare.Core;

namespace BriteVex
{
    /// <summary>
    /// Root for user objects that are link to an RPM user
    /// </summary>
    public class User : BaseRPMObject
    {
        /// <summary>
        /// These numbers are written to the stored user's Type, so changing a value changes what is
        /// persisted. Subclass constructors pick their own value.
        /// </summary>
        protected enum UserTypeOptions
        {
            BuyerSeller = 1,
            SystemUser = 2,
            ClientContact = 3
        }

        /// <summary>
        /// The constructor fills every string field with empty text, so a fresh user never returns
        /// null names.
        /// </summary>
        private string FUserName;
        private string FTitle;
        private string FFirstName;
        private string FMiddleName;
        private string FLastName;
        private string FNationalInsurance;
        /// <summary>
        /// Starts at the SqlDateTime minimum, the same floor the DateOfBirth setter clamps to.
        /// </summary>
        private DateTime FDateOfBirth;

        /// <summary>
        /// Both objects are created in the constructor and replaced wholesale on load. Edits inside
        /// them notify on those objects, not on the user.
        /// </summary>
        private Address FAddress;
        private ContactDetails FContactDetails;

        /// <summary>
        /// The type of user being loaded saved. SystemUser is the default for this class.
        /// </summary>
        protected UserTypeOptions userType;

        /// <summary>
        /// The username of the user. Only gets setup when the user has its own log-in to RPM
        /// </summary>
        public string UserName
        {
            get { return FUserName; }
            set
            {
                // The same text assigned again raises no notification. This pattern holds for
                // every string property here.
                if (value != FUserName)
                {
                    FUserName = value;
                    OnPropertyChanged("UserName");
                }
            }
        }

        /// <summary>
        /// Title of the user. Generally: Mr, Mrs, Miss, Ms, Dr, etc
        /// </summary>
        public string Title
        {
            get { return FTitle; }
            set
            {
                if (value != FTitle)
                {
                    FTitle = value;
                    OnPropertyChanged("Title");
                }
            }
        }

        /// <summary>
        /// First name of the user.
        /// </summary>
        public string FirstName
        {
            get { return FFirstName; }
            set
            {
                if (value != FFirstName)
                {
                    FFirstName = value;
                    OnPropertyChanged("FirstName");
                }
            }
        }

        /// <summary>
        /// Middle name of the user. This is optional.
        /// </summary>
        public string MiddleName
        {
            get { return FMiddleName; }
            set
            {
                if (value != FMiddleName)
                {
                    FMiddleName = value;
                    OnPropertyChanged("MiddleName");
                }
            }
        }

        /// <summary>
        /// Last name / Surname / Family name of the user.
        /// </summary>
        public string LastName
        {
            get { return FLastName; }
            set
            {
                if (value != FLastName)
                {
                    FLastName = value;
                    OnPropertyChanged("LastName");
                }
            }
        }

        /// <summary>
        /// National insurance number of the user.
        /// </summary>
        public string NationalInsurance
        {
            get { return FNationalInsurance; }
            set
            {
                if (value != FNationalInsurance)
                {
                    FNationalInsurance = value;
                    OnPropertyChanged("NationalInsurance");
                }
            }
        }

        /// <summary>
        /// Date of the birth of the user.
        /// </summary>
        public DateTime DateOfBirth
        {
            get { return FDateOfBirth; }
            set
            {
                // The stored value is compared with the date part only. A new time of day on the
                // same date therefore changes nothing and raises nothing.
                if (FDateOfBirth != value.Date)
                {
                    // Dates below SqlDateTime's range are raised to its minimum. For example,
                    // DateTime.MinValue is stored as the SqlDateTime minimum date.
                    if (value.Date < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
                    {
                        FDateOfBirth = System.Data.SqlTypes.SqlDateTime.MinValue.Value.Date;
                    }
                    else
                    {
                        FDateOfBirth = value.Date;
                    }
                    OnPropertyChanged("DateOfBirth");
                }
            }
        }

        /// <summary>
        /// Address object of the user. Could be their work or home address depending.
        /// </summary>
        public Address Address
        {
            get { return FAddress; }
            set
            {
                // Replacing the Address raises "Address". Setting a field inside the existing
                // Address does not.
                if (value != FAddress)
                {
                    FAddress = value;

                    OnPropertyChanged("Address");
                }
            }
        }

        /// <summary>
        /// Contact details object of the user. Could be their work or home numbers or mobile number dpending.
        /// </summary>
        public ContactDetails ContactDetails
        {
            get { return FContactDetails; }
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
        /// Constructs a new user
        /// </summary>
        public User()
            : base()
        {
            FUserName = string.Empty;
            FTitle = string.Empty;
            FFirstName = string.Empty;
            FMiddleName = string.Empty;
            FLastName = string.Empty;
            FNationalInsurance = string.Empty;
            FDateOfBirth = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
            FAddress = new Address();
            FContactDetails = new ContactDetails();
            // Derived constructors run after this body and overwrite these defaults. ClientContact
            // replaces both userType and NewObjectName, while BuyerSeller replaces only userType
            // and keeps "New User".
            userType = UserTypeOptions.SystemUser;
            NewObjectName = "New User";
        }

        /// <summary>
        /// Gets the display name of the user. The concats the first and last names.
        /// </summary>
        /// <returns></returns>
        protected override string GetDisplayName()
        {
            // The name is built from first and last name rather than Name. For example, "Ann" and
            // "" give "Ann " trimmed to "Ann". Two empty names give " ", which trims to "" and
            // falls back to NewObjectName.
            string displayName = string.Join(" ", new string[] { FirstName, LastName }).Trim();

            if (displayName.Length == 0)
            {
                displayName = NewObjectName;
            }

            return displayName;
        }
        
        #region RPM Mapping

        internal override Type GetRPMObjectType()
        {
            return typeof(ConveyanceLink.Core.User);            
        }

        internal override void LoadRPMStoredObject(BaseStoredObject rpmObject, Connection connection, bool ignoreCustomFields)
        {
            // The base check compares against ConveyanceLink.Core.User here. ClientContact and
            // BuyerSeller resolve to that same type.
            base.LoadRPMStoredObject(rpmObject, connection, ignoreCustomFields);
            UserName = ((ConveyanceLink.Core.User)rpmObject).UserName;
            Title = ((ConveyanceLink.Core.User)rpmObject).Title;
            FirstName = ((ConveyanceLink.Core.User)rpmObject).FirstName;
            MiddleName = ((ConveyanceLink.Core.User)rpmObject).MiddleName;            
            LastName = ((ConveyanceLink.Core.User)rpmObject).SurName;
            NationalInsurance = ((ConveyanceLink.Core.User)rpmObject).NationalInsurance;
            // This goes through the setter, so a stored date below the SqlDateTime minimum is
            // clamped on load.
            DateOfBirth = ((ConveyanceLink.Core.User)rpmObject).DateOfBirth;            
            // The stored visible address is converted into a new API Address using the connection.
            Address = InternalHelper.RPMVisibleAddressToAPIAddress(((ConveyanceLink.Core.User)rpmObject).AddressVisibleAddress, connection);
            // The last argument negates IsNotInCorrespond into ShowInCorrespondance, and
            // PopulateRPMStoredObject negates it back.
            ContactDetails = new ContactDetails(((ConveyanceLink.Core.User)rpmObject).HomePhone,
                                                ((ConveyanceLink.Core.User)rpmObject).WorkPhone,
                                                ((ConveyanceLink.Core.User)rpmObject).MobilePhone,
                                                ((ConveyanceLink.Core.User)rpmObject).Fax,
                                                ((ConveyanceLink.Core.User)rpmObject).Email,
                                                ((ConveyanceLink.Core.User)rpmObject).SendSms,
                                                ((ConveyanceLink.Core.User)rpmObject).SendEmail,
                                                !((ConveyanceLink.Core.User)rpmObject).IsNotInCorrespond);            
        }

        internal override void Save(Connection connection)
        {
            ConveyanceLink.Core.User rpmUser = null;

            // Only connecting and fetching or creating the stored user happen under lockObj.
            // Populating and saving run after the lock is released.
            lock (lockObj)
            {
                connection.Connect();

                if (IsNew)
                {
                    // The record is created with NewID. After SaveRPMStoredObject assigns NewID to
                    // ID, IsNew is false and later saves take the GetInstance branch.
                    rpmUser = UserFactory.Static.Create(false, NewID);
                }
                else
                {
                    rpmUser = UserFactory.Static.GetInstance(ID);
                }
            }

            PopulateRPMStoredObject(rpmUser, connection);
            SaveRPMStoredObject(rpmUser, connection);            
        }

        /// <summary>
        /// Derived classes call this first and then add their own fields: BuyerSeller adds
        /// AccountNo, and ClientContact adds the notes.
        /// </summary>
        protected override void PopulateRPMStoredObject(BaseStoredObject rpmObject, Connection connection)
        {
            base.PopulateRPMStoredObject(rpmObject, connection);

            ConveyanceLink.Core.User rpmUser = (ConveyanceLink.Core.User)rpmObject;
            
            // Writes 1, 2 or 3 according to the enum above, so subclasses are stored with their
            // own type.
            rpmUser.Type = (int)userType;

            rpmUser.UserName = UserName;
            rpmUser.Title = Title;
            rpmUser.FirstName = FirstName;
            rpmUser.MiddleName = MiddleName;
            rpmUser.SurName = LastName;

            // The API Address is converted back to the stored visible-address form through the
            // same helper family used on load.
            rpmUser.AddressVisibleAddress = InternalHelper.APIAddressToRPMVisibleAddress(Address, connection);
                        
            rpmUser.NationalInsurance = NationalInsurance;
            rpmUser.DateOfBirth = DateOfBirth;
            
            rpmUser.HomePhone = ContactDetails.HomeTelephone;
            rpmUser.WorkPhone = ContactDetails.WorkTelephone;
            rpmUser.MobilePhone = ContactDetails.MobileTelephone;
            rpmUser.Fax = ContactDetails.Fax;            
            rpmUser.Email = ContactDetails.Email;
            
            rpmUser.SendSms = ContactDetails.SendProgressSMS;
            rpmUser.SendEmail = ContactDetails.SendProgressEmail;
            // This is the inverse of the negation applied on load, so a loaded value round-trips
            // unchanged.
            rpmUser.IsNotInCorrespond = !ContactDetails.ShowInCorrespondance;
        }

        #endregion 
    }
}
