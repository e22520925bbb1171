/*
 * Defines the type-specific detail objects a matter carries and how each copies its values onto a
 * ConveyanceLink.Core.Property.Builder. BaseDetails holds the fields every matter shares, and its
 * virtual FillRPMPropertyBuilder writes them. Each subclass override calls the base fill first and
 * then, only when the builder is the builder class it expects, casts it and sets its own fields.
 * GetRPMObjectType names the RPM class each details class stands for, and APIMatterDetails builds
 * a lazy static map from those types to the details classes. BasePropertyDetails resets HomeOwners
 * to an empty collection, which PurchaseDetails and SaleDetails then fill with sellers or buyers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlTypes;
using ConveyanceLink.Core.PropertyDetails;
using ConveyanceLink.Core;
using NorraTo;
using System.Collections.ObjectModel;
using BriteVex.Command;
using BriteVex.Matter;

namespace BriteVex.Matter.MatterDetails
{
    /// <summary>
    /// Holds the values all matter types share: introducer and negotiator with their fees, a
    /// reference, and the other parties with their relationships.
    /// </summary>
    public class BaseDetails : BaseRPMObject
    {
        #region Private-Class Vars
        /// <summary>
        /// Introducer and Negotiator start as new Party objects rather than null, so the fill
        /// copies their IDs unless a caller sets them to null.
        /// </summary>
        private BriteVex.Parties.Party FIntroducer = new Parties.Party();
        private decimal FIntroducerFee = 0;
        private BriteVex.Parties.Party FNegotiator = new Parties.Party();
        private decimal FNegotiatorFee = 0;
        private string FReference = string.Empty;
        /// <summary>
        /// Kept private and exposed only as a read-only view, so entries arrive only through
        /// AddOtherMatterParty, which skips duplicates.
        /// </summary>
        private List<BriteVex.Parties.OtherMatterParty> FPartiesAndReference = new List<Parties.OtherMatterParty>();
        #endregion


        /// <summary>
        /// Null until APIMatterDetails is first read; after that the same dictionary is returned on
        /// every read.
        /// </summary>
        private static Dictionary<Type, Type> FAPIMatterDetails = null;

        #region Public methods
        public BriteVex.Parties.Party Introducer
        {
            get { return FIntroducer; }
            set
            {
                if (value != FIntroducer)
                {
                    FIntroducer = value;
                    OnPropertyChanged("Introducer");
                }
            }
        }

        public decimal IntroducerFee
        {
            get { return FIntroducerFee; }
            set
            {
                if (value != FIntroducerFee)
                {
                    FIntroducerFee = value;
                    OnPropertyChanged("IntroducerFee");
                }
            }
        }

        public BriteVex.Parties.Party Negotiator
        {
            get { return FNegotiator; }
            set
            {
                if (value != FNegotiator)
                {
                    FNegotiator = value;
                    OnPropertyChanged("Negotiator");
                }
            }
        }

        public decimal NegotiatorFee
        {
            get { return FNegotiatorFee; }
            set
            {
                if (value != FNegotiatorFee)
                {
                    FNegotiatorFee = value;
                    OnPropertyChanged("NegotiatorFee");
                }
            }
        }

        /// <summary>
        /// Unlike the other properties of this class, this setter raises no change notification.
        /// </summary>
        public string Reference
        {
            get { return FReference; }
            set
            {
                if (value != FReference)
                {
                    FReference = value;
                }
            }
        }

        public ReadOnlyCollection<BriteVex.Parties.OtherMatterParty> PartiesAndReference
        {
            // AsReadOnly wraps the live list, so the view shows later additions but callers cannot
            // add or remove through it.
            get { return FPartiesAndReference.AsReadOnly(); }
        }
        #endregion

        internal static Dictionary<Type, Type> APIMatterDetails
        {
            get 
            {
                // Built on first read: every type returned by LANREROReflection.GetChildTypes is
                // instantiated and asked for its RPM object type, which becomes the key, with the
                // instance's class as the value.
                if (FAPIMatterDetails == null)
                {
                    FAPIMatterDetails = new Dictionary<Type, Type>();

                    List<Type> lBaseDetailsTypes = LANREROReflection.GetChildTypes(typeof(BaseDetails), false);

                    BaseDetails lDetails;
                    foreach (Type lType in lBaseDetailsTypes)
                    {
                        // Activator.CreateInstance needs a parameterless constructor; each details
                        // class here declares a public one.
                        lDetails = (BaseDetails)Activator.CreateInstance(lType);

                        // Dictionary.Add throws on a repeated key, so each listed type must report
                        // a different RPM object type; for example PIEmploymentDetails gives
                        // PI_WorkRelatedInjury and PIPublicDetails gives PI_SlipTripOrFall.
                        FAPIMatterDetails.Add(lDetails.GetRPMObjectType(), lDetails.GetType());
                    }
                }

                return FAPIMatterDetails;
            }
        }

        public BaseDetails()
        {
        }

        #region Base class Override Methods
        /// <summary>
        /// Subclasses override this with the RPM class they correspond to; the base returns
        /// PropertyType.
        /// </summary>
        internal override Type GetRPMObjectType()
        {
            return typeof(PropertyType);
        }
        #endregion

        #region Internal methods
        /// <summary>
        /// Writes the shared fields onto the builder; each override in this file calls it before
        /// setting its own fields.
        /// </summary>
        internal virtual void FillRPMPropertyBuilder(ConveyanceLink.Core.Property.Builder rpmPropertyBuilder,
            Connection connection)
        {
            CaseCommand lCaseCommand = new CaseCommand(connection);

            // Clearing first means filling the same builder twice does not duplicate its parties.
            rpmPropertyBuilder.Parties.Clear();

            ConveyanceLink.Core.Property.OtherParty lOtherParty;
            foreach (BriteVex.Parties.OtherMatterParty lMatterParty in this.PartiesAndReference)
            {
                // Each party is looked up by party ID and relationship ID; a null result is
                // skipped, so the builder can end up with fewer parties than PartiesAndReference
                // holds.
                lOtherParty = lCaseCommand.GetRPMPropertyOtherParty(lMatterParty.Party.ID, lMatterParty.Relationship.ID);
                if (lOtherParty != null)
                {
                    rpmPropertyBuilder.Parties.Add(lOtherParty);
                }
            }

            // The IDs are copied only for non-null parties, but the fees are copied either way, so
            // a fee value reaches the builder even with no introducer or negotiator.
            if (this.Introducer != null)
            {
                rpmPropertyBuilder.IntroducerId = this.Introducer.ID;
            }
            rpmPropertyBuilder.IntroducerFee = this.IntroducerFee;


            if (this.Negotiator != null)
            {
                rpmPropertyBuilder.NegotiatorID = this.Negotiator.ID;
            }
            rpmPropertyBuilder.NegotiatorFee = this.NegotiatorFee;

            // The reference is copied as MyReferenceNumber even when it is empty.
            rpmPropertyBuilder.MyReferenceNumber = this.Reference;
        }

        /// <summary>
        /// Passes each entry through the single-item overload, so entries already held, or repeated
        /// within the list, are added only once.
        /// </summary>
        public void AddOtherMatterParty(List<BriteVex.Parties.OtherMatterParty> otherMatterParties)
        {
            foreach (BriteVex.Parties.OtherMatterParty lParty in otherMatterParties)
            {
                AddOtherMatterParty(lParty);
            }
        }

        public void AddOtherMatterParty(BriteVex.Parties.OtherMatterParty otherMatterParty)
        {
            // Contains uses OtherMatterParty.Equals, which matches party ID and relationship ID,
            // so the same party can appear once per distinct relationship.
            if (!FPartiesAndReference.Contains(otherMatterParty))
            {
                FPartiesAndReference.Add(otherMatterParty);
            }
        }

        public override string ToString()
        {
            // Returns the runtime class name, e.g. "PurchaseDetails" for a PurchaseDetails
            // instance, not the base name.
            return this.GetType().Name;
        }
        #endregion
    }

    /// <summary>
    /// Details with one free-text field, mapped to ConveyanceLink.Core.Generic.
    /// </summary>
    public class GenericDetails : BaseDetails
    {
        public string AdditionalDetails
        {
            get { return FAdditionalDetails; }
            set
            {
                if (value != FAdditionalDetails)
                {
                    FAdditionalDetails = value;
                    OnPropertyChanged("AdditionalDetails");
                }
            }
        }

        /// <summary>
        /// Starts empty, so an unset value is written to the builder as an empty string, not null.
        /// </summary>
        private string FAdditionalDetails = string.Empty;

        public GenericDetails()
        {
        }

        #region Base class Override Methods
        internal override Type GetRPMObjectType()
        {
            return typeof(ConveyanceLink.Core.Generic);
        }

        internal override void  FillRPMPropertyBuilder(ConveyanceLink.Core.Property.Builder rpmPropertyBuilder,
      Connection connection)
        {
            // The base fill runs first, so parties, introducer, negotiator and reference are
            // written before the text.
            base.FillRPMPropertyBuilder(rpmPropertyBuilder, connection);

            //Set the RPM specific properties
            if (rpmPropertyBuilder is ConveyanceLink.Core.PropertyDetails.Generic.Builder)
            {
                // Reached only for a Generic builder; with any other builder only the base fields
                // are written.
                ConveyanceLink.Core.PropertyDetails.Generic.Builder lBuilder = (ConveyanceLink.Core.PropertyDetails.Generic.Builder)rpmPropertyBuilder;
                lBuilder.Detail = AdditionalDetails;
            }
        }
        #endregion
    }

    /// <summary>
    /// Shared fields for the personal-injury details classes; through the properties, the two dates
    /// are kept as dates only and never below the SQL datetime minimum.
    /// </summary>
    public class BasePIDetails : BaseDetails
    {
        #region Private-Class Vars
        /// <summary>
        /// Start at the date part of SqlDateTime.MinValue, the lowest value SQL Server's datetime
        /// type accepts.
        /// </summary>
        public DateTime FDateOfIncident = SqlDateTime.MinValue.Value.Date;
        public DateTime FDateOfKnowledge = SqlDateTime.MinValue.Value.Date;
        private string FLocationOfIncident = string.Empty; 
        #endregion
      
        #region Public methods
        public DateTime DateOfIncident
        {
            get { return FDateOfIncident; }
            set
            {
                // The time of day is dropped before comparing, so 14:30 and 09:00 on the same day
                // count as no change. A date earlier than the SqlDateTime minimum, such as
                // DateTime.MinValue, is stored as that minimum instead.
                DateTime lDate = value.Date;
                if (FDateOfIncident != lDate)
                {
                    if (lDate < SqlDateTime.MinValue.Value.Date)
                    {
                        FDateOfIncident = SqlDateTime.MinValue.Value.Date;
                    }
                    else
                    {
                        FDateOfIncident = value.Date;
                    }
                }
            }
        }

        public DateTime DateOfKnowledge
        {
            get { return FDateOfKnowledge; }
            set
            {
                // Same truncation and clamping as DateOfIncident; this setter also raises
                // OnPropertyChanged when it stores a value.
                DateTime lDate = value.Date;
                if (FDateOfKnowledge != lDate)
                {
                    if (lDate < SqlDateTime.MinValue.Value.Date)
                    {
                        FDateOfKnowledge = SqlDateTime.MinValue.Value.Date;
                    }
                    else
                    {
                        FDateOfKnowledge = value.Date;   
                    }

                    OnPropertyChanged("DateOfKnowledge");
                }
            }
        }

        public string LocationOfIncident
        {
            get { return FLocationOfIncident; }
            set
            {
                if (value != FLocationOfIncident)
                {
                    FLocationOfIncident = value;
                    OnPropertyChanged("LocationOfIncident");
                }
            }
        }

        public BasePIDetails()
        {
        }

        /// <summary>
        /// Returns object rather than a ConveyanceLink.Core type; each concrete personal-injury
        /// subclass overrides it with its own RPM class.
        /// </summary>
        internal override Type GetRPMObjectType()
        {
            return typeof(object);
        }

        internal override void FillRPMPropertyBuilder(ConveyanceLink.Core.Property.Builder rpmPropertyBuilder,
       Connection connection)
        {
            base.FillRPMPropertyBuilder(rpmPropertyBuilder, connection);

            //Set the RPM specific properties
            if (rpmPropertyBuilder is PersonalInjury.Builder)
            {
                // Only a PersonalInjury builder receives the dates and location; with any other
                // builder this override adds nothing beyond the base fill.
                PersonalInjury.Builder lBuilder = (PersonalInjury.Builder)rpmPropertyBuilder;
                lBuilder.DateOfIncident = this.DateOfIncident;
                lBuilder.DateOfKnowledge = this.DateOfKnowledge;
                lBuilder.Location = this.LocationOfIncident;
            }
        } 
        #endregion
    }

    /// <summary>
    /// The personal-injury classes from here on differ only in the RPM type they map to; their
    /// fields and fill all come from BasePIDetails.
    /// </summary>
    public class PIAirSeaDetails : BasePIDetails
    {
        public PIAirSeaDetails()
        {
        }

        #region Base class Override Methods
        internal override Type GetRPMObjectType()
        {
            return typeof(ConveyanceLink.Core.PIPropertyTypes.AirOrSea.BaseType);
        }
        #endregion
    }

    public class PIConsumerDetails : BasePIDetails
    {
        public PIConsumerDetails()
        {
        }

        #region Base class Override Methods
        internal override Type GetRPMObjectType()
        {
            return typeof(ConveyanceLink.Core.PIPropertyTypes.Consumer.BaseType);
        }
        #endregion
    }

    public class PIEmploymentDetails : BasePIDetails
    {
        public PIEmploymentDetails()
        {
        }

        #region Base class Override Methods
        internal override Type GetRPMObjectType()
        {
            // Maps to PI_WorkRelatedInjury, a class outside the PIPropertyTypes namespace used by
            // the air-or-sea, consumer, occupier and other variants.
            return typeof(ConveyanceLink.Core.PI_WorkRelatedInjury);
        }
        #endregion
    }

    public class PIOccupierDetails : BasePIDetails
    {
        public PIOccupierDetails()
        {
        }

        #region Base class Override Methods
        internal override Type GetRPMObjectType()
        {
            return typeof(ConveyanceLink.Core.PIPropertyTypes.Occupier.BaseType);
        }
        #endregion
    }

    public class PIOtherDetails : BasePIDetails
    {
        public PIOtherDetails()
        {
        }

        #region Base class Override Methods
        internal override Type GetRPMObjectType()
        {
            return typeof(ConveyanceLink.Core.PIPropertyTypes.Other.BaseType);
        }
        #endregion
    }

    public class PIPublicDetails : BasePIDetails
    {
        public PIPublicDetails()
        {
        }

        #region Base class Override Methods
        internal override Type GetRPMObjectType()
        {
            return typeof(ConveyanceLink.Core.PI_SlipTripOrFall);
        }
        #endregion
    }

    public class PIRoadTrafficDetails : BasePIDetails
    {
        public PIRoadTrafficDetails()
        {
        }

        #region Base class Override Methods
        internal override Type GetRPMObjectType()
        {
            return typeof(ConveyanceLink.Core.PI_RoadTrafficAccident);
        }
        #endregion
    }

    /// <summary>
    /// Adds the deceased party, written to a Probate builder as DeceasedID.
    /// </summary>
    public class ProbateDetails : BaseDetails
    {
        #region Private-class vars
        /// <summary>
        /// Starts null, unlike Introducer and Negotiator, so DeceasedID is left unset unless a
        /// caller assigns a party.
        /// </summary>
        private BriteVex.Parties.Party FDeceased = null;
        #endregion

        #region Public methods
        public BriteVex.Parties.Party Deceased
        {
            get { return FDeceased; }
            set
            {
                if (value != FDeceased)
                {
                    FDeceased = value;
                    OnPropertyChanged("Deceased");
                }
            }
        }

        public ProbateDetails()
        {
        }
        #endregion

        #region Base class Override Methods
        internal override Type GetRPMObjectType()
        {
            return typeof(ConveyanceLink.Core.Probate);
        }

        internal override void FillRPMPropertyBuilder(ConveyanceLink.Core.Property.Builder rpmPropertyBuilder,
      Connection connection)
        {
            base.FillRPMPropertyBuilder(rpmPropertyBuilder, connection);

            //Set the RPM specific properties
            if (rpmPropertyBuilder is ConveyanceLink.Core.PropertyDetails.Probate.Builder)
            {
                PartyCommand lPartyCommand = new PartyCommand(connection);

                ConveyanceLink.Core.PropertyDetails.Probate.Builder lBuilder = (ConveyanceLink.Core.PropertyDetails.Probate.Builder)rpmPropertyBuilder;
                // With no deceased party the builder's DeceasedID keeps whatever value it already
                // had.
                if (this.Deceased != null)
                {
                    lBuilder.DeceasedID = this.Deceased.ID;
                }
            }
        }
        #endregion
    }

    /// <summary>
    /// Shared by purchase, sale and remortgage details; it does not override GetRPMObjectType, so
    /// it reports PropertyType just like BaseDetails.
    /// </summary>
    public class BasePropertyDetails : BaseDetails
    {
         /// <summary>
         /// Starts as a new Property; the fill reads many of its members whenever the builder is
         /// PropertyBased.
         /// </summary>
         private Property FProperty = new Property();

        public Property Property
        {
            get { return FProperty; }
            set
            {
                if (value != FProperty)
                {
                    FProperty = value;
                    OnPropertyChanged("Property");
                }
            }
        }

        public BasePropertyDetails()
        {
        }

        internal override void FillRPMPropertyBuilder(ConveyanceLink.Core.Property.Builder rpmPropertyBuilder,
      Connection connection)
        {
            base.FillRPMPropertyBuilder(rpmPropertyBuilder, connection);

            //Set the RPM specific properties
            if (rpmPropertyBuilder is PropertyBased.Builder)
            {
                PropertyBased.Builder lBuilder = (PropertyBased.Builder)rpmPropertyBuilder;

                // The address is converted through InternalHelper, using the connection, before it
                // is applied.
                lBuilder.ApplyAddress(BriteVex.Helpers.InternalHelper.APIAddressToRPMVisibleAddress(this.Property.Address, connection));
                lBuilder.PropertyAge = this.Property.Age;
                // FreeHold true gives PropertyTitleType.FreeHold and false gives LeaseHold; no
                // other title type can come from here.
                lBuilder.TitleType = this.Property.FreeHold ? PropertyTitleType.FreeHold : PropertyTitleType.LeaseHold;
                lBuilder.PropertyDetailType = this.Property.PropertyType.ID;
                lBuilder.Number = this.Property.NumberRoot;
                lBuilder.DateOfListing = this.Property.DateOfListing;
                lBuilder.AskingPrice = this.Property.AskingPrice;
                lBuilder.ContractPrice = this.Property.ContractPrice;
                lBuilder.LoanValue = this.Property.LoanValue;
                lBuilder.Proceedable = this.Property.Proceedable;
                lBuilder.VerballyInstructed = this.Property.VerballyInstructed;
                // HomeOwners is replaced with an empty collection, which PurchaseDetails and
                // SaleDetails then fill; for RemortgageDetails it stays empty.
                lBuilder.HomeOwners = PropertyFactory.Static.GetEmptyUserStuffCollection();
            }
        }
    }

    public class PurchaseDetails : BasePropertyDetails
    {
        #region Private-Class Vars
        /// <summary>
        /// Holds only sellers, since AddSeller rejects any other BuyerSellerType.
        /// </summary>
        private List<BuyerSeller> FSellers = new List<BuyerSeller>();
        #endregion

        #region Public Methods
        public ReadOnlyCollection<BuyerSeller> Sellers
        {
            get { return FSellers.AsReadOnly(); }
        }

        public PurchaseDetails()
        {
        }

        #region Base class Override Methods
        internal override Type GetRPMObjectType()
        {
            return typeof(Purchase);
        }

        internal override void FillRPMPropertyBuilder(ConveyanceLink.Core.Property.Builder rpmPropertyBuilder,
       Connection connection)
        {
            // The base fill runs first because it resets HomeOwners; sellers added before it would
            // be lost.
            base.FillRPMPropertyBuilder(rpmPropertyBuilder, connection);

            //sellers are the home owners
            if (rpmPropertyBuilder is PropertyBased.Builder)
            {
                UserCommand lUserCommand = new UserCommand(connection);

                PropertyBased.Builder lBuilder = (PropertyBased.Builder)rpmPropertyBuilder;
                ConveyanceLink.Core.User lRPMSeller;
                foreach (BuyerSeller lSeller in Sellers)
                {
                    if (lSeller.ID == Guid.Empty)
                    {
                        //We must save the seller.
                        lSeller.Save(connection);
                    }
                    // Each seller becomes a home owner of the built property, in the order the
                    // sellers were added.
                    lRPMSeller = lUserCommand.GetRPMUser(lSeller.ID);
                    lBuilder.HomeOwners.Add(lRPMSeller);
                }
            }
        }
        #endregion

        /// <summary>
        /// Throws for a buyer; unlike AddOtherMatterParty it does not skip a seller already added.
        /// </summary>
        public void AddSeller(BuyerSeller seller)
        {
            if (seller.BuyerSellerType != BuyerSeller.BuyerSellerTypeOptions.Seller)
            {
                throw new Exception("BuyerSellerType must be of type 'Seller'");
            }

            FSellers.Add(seller);
        }
        #endregion
    }

    /// <summary>
    /// Adds only the mapping to Remortgage; no owners are added, so HomeOwners stays the empty
    /// collection set by BasePropertyDetails.
    /// </summary>
    public class RemortgageDetails : BasePropertyDetails
    {
        public RemortgageDetails()
        {
        }

        #region Base class Override Methods
        internal override Type GetRPMObjectType()
        {
            return typeof(Remortgage);
        }
        #endregion
    }

    public class SaleDetails : BasePropertyDetails
    {
        #region Private-Class Vars
        /// <summary>
        /// Holds only buyers, since AddBuyer rejects any other BuyerSellerType.
        /// </summary>
        private List<BuyerSeller> FBuyers = new List<BuyerSeller>();
        #endregion

        #region Public Methods
        public ReadOnlyCollection<BuyerSeller> Buyers
        {
            get { return FBuyers.AsReadOnly(); }
        }

        public SaleDetails()
        {
        }

        #region Base class Override Methods
        internal override Type GetRPMObjectType()
        {
            return typeof(Sale);
        }

        internal override void FillRPMPropertyBuilder(ConveyanceLink.Core.Property.Builder rpmPropertyBuilder,
       Connection connection)
        {
            // Called first for the same reason as in PurchaseDetails: the base fill resets
            // HomeOwners.
            base.FillRPMPropertyBuilder(rpmPropertyBuilder, connection);

            //buyers are the home owners
            if (rpmPropertyBuilder is PropertyBased.Builder)
            {
                UserCommand lUserCommand = new UserCommand(connection);
                
                PropertyBased.Builder lBuilder = (PropertyBased.Builder)rpmPropertyBuilder;
                ConveyanceLink.Core.User lRPMBuyer;
                foreach (BuyerSeller lBuyer in Buyers)
                {
                    if (lBuyer.ID == Guid.Empty)
                    {
                        //We must save the buyer.
                        lBuyer.Save(connection);
                    }
                    // For a sale, buyers rather than sellers become the home owners of the built
                    // property.
                    lRPMBuyer = lUserCommand.GetRPMUser(lBuyer.ID);
                    lBuilder.HomeOwners.Add(lRPMBuyer);
                }
            }
        }
        #endregion

        /// <summary>
        /// Throws unless the type is Buyer; a buyer added twice is held twice.
        /// </summary>
        public void AddBuyer(BuyerSeller buyer)
        {
            if (buyer.BuyerSellerType != BuyerSeller.BuyerSellerTypeOptions.Buyer)
            {
                throw new Exception("BuyerSellerType must be of type 'Buyer'");
            }

            FBuyers.Add(buyer);
        }
        #endregion
    }
}
