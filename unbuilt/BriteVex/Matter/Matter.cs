/*
 * Holds one matter being prepared for the case system: its type, branch, fee structure, client
 * contact, status and type-specific details. It turns them into a ConveyanceLink.Core.Property.
 * The internal constructor asks CaseCommand for the details object of the matter type straight
 * away, so MatterDetails has already been requested by the time callers get the Matter.
 * GetFilledRPMPropertyObject builds the property from a builder chosen by the matter type. It lets
 * the details object write its own fields into that builder, then stamps a new ID, the fee
 * structure and the branch on the result. ClientContact has to be set before that call.
 */
using System;
using BriteVex;
using ConveyanceLink.Core;
using Evosquare.Core;
using Evosquare.Core.Base;
using NorraTo;
using BriteVex.Command;
using BriteVex.Matter.MatterDetails;

namespace BriteVex.Matter
{
    public class Matter : BaseObject
    {
        private ClientContact FClientContact;
        private MatterType FMatterType;
        private BaseDetails FMatterDetails;

        private FeeStructure FFeeStructure = new FeeStructure();
        private Branch FBranch = new Branch();

        private ConveyanceLink.Core.Property FRPMPropertyObject;

        public enum StatusOption
        {
            Quote,
            Active
        }
        /// <summary>
        /// Left unset, Status is Quote, the first member and so the default, and a new matter
        /// therefore produces a property with PropertyStatus.Quote.
        /// </summary>
        private StatusOption FStatus;
        private string FUCRN = ""; 

        internal ClientContact ClientContact
        {
            get { return FClientContact; }
            set
            {
                if (value != FClientContact)
                {
                    FClientContact = value;
                }
            }
        }

        public MatterType MatterType
        {
            get { return FMatterType; }
            private set
            {
                if (value != FMatterType)
                {
                    FMatterType = value;
                }
            }
        }

        public BaseDetails MatterDetails
        {
            get { return FMatterDetails; }
            private set
            {
                if (value != FMatterDetails)
                {
                    FMatterDetails = value;
                }
            }
        }

        public FeeStructure FeeStructure
        {
            get { return FFeeStructure; }
            private set
            {
                if (value != FFeeStructure)
                {
                    FFeeStructure = value;
                }
            }
        }

        public Branch Branch
        {
            get { return FBranch; }
            private set
            {
                if (value != FBranch)
                {
                    FBranch = value;
                }
            }
        }

        internal ConveyanceLink.Core.Property RPMPropertyObject
        {
            get { return FRPMPropertyObject; }
            set
            {
                if (value != FRPMPropertyObject)
                {
                    FRPMPropertyObject = value;
                }
            }
        }

        /// <summary>
        /// Only this property raises OnPropertyChanged; the other setters in this class just store
        /// a changed value.
        /// </summary>
        public StatusOption Status
        {
            get { return FStatus; }
            set
            {
                if (value != FStatus)
                {
                    FStatus = value;
                    OnPropertyChanged("Status");
                }
            }
        }

    
        /// <summary>
        /// Only matterType is checked; branch and feeStructure replace the field initialisers
        /// exactly as passed. MatterType is assigned before GetDetails because GetDetails reads it.
        /// </summary>
        internal Matter(MatterType matterType, Branch branch, FeeStructure feeStructure, Connection connection)
        {
            if (matterType == null)
            {
                throw new Exception("Matter details cannot be null.");
            }

            MatterType = matterType;
            Branch = branch;
            FeeStructure = feeStructure;

            GetDetails(connection);
        }

        private void GetDetails(Connection connection)
        {
            CaseCommand lCommand = new CaseCommand(connection);

            // The runtime class of the returned object decides which FillRPMPropertyBuilder
            // override runs when the property is later built.
            MatterDetails = lCommand.GetMatterTypeDetails(MatterType);
        }

        internal ConveyanceLink.Core.Property GetFilledRPMPropertyObject(Connection connection)
        {
            if (MatterType == null)
            {
                throw new Exception("Matter type cannot be null.");
            }
            if (MatterDetails == null)
            {
                throw new Exception("Matter details cannot be null.");
            }

            CaseCommand lCommand = new CaseCommand(connection);

            // Active maps to PropertyStatus.Open; Quote, the default, maps to
            // PropertyStatus.Quote.
            PropertyStatus lDesiredStatus = Status == StatusOption.Active ? PropertyStatus.Open : PropertyStatus.Quote;

            //Get the RPM property type that has been specified.
            PropertyType lRPMPropType = lCommand.GetRPMPropertyTypeByID(MatterType.ID);

            //The creation of the RPM property object via the builder is specific to the property type
            //so for each property type we need a specific MatterDetails object.
            //Therefore, to ensure that the values denoted in that specific MatterDetails object are 
            //transfered to RPM via the builder, we need to call the virtual FillRPMPropertyBuilder 
            //method on the MatterDetails object.
            ConveyanceLink.Core.Property.Builder lBuilder = lRPMPropType.BaseTypeDefinition.CreateBuilder();
            // The case status used is the default one for this property type's customisation and
            // the chosen status.
            lBuilder.CaseStatusTypeID = ConveyanceLink.Core.CaseStatusTypes.CaseStatusTypeFactory.Default.GetDefaultForStatusCode(lRPMPropType.CustomisationID, lDesiredStatus).ID;
            lBuilder.PropertyTypeId = lRPMPropType.ID;
            // ClientContact is dereferenced here, so it must be assigned before this method is
            // called.
            lBuilder.User = UserFactory.Static.GetInstance(ClientContact.ID);

            if (MatterDetails != null)
            {
                // Virtual dispatch runs the override for the details subclass, and every override
                // here starts by running the base fill for parties, introducer, negotiator and
                // reference.
                MatterDetails.FillRPMPropertyBuilder(lBuilder, connection);
            }

            ConveyanceLink.Core.Property lMatter = new ConveyanceLink.Core.Property(lBuilder);
            // Each call creates a fresh Guid, so calling this twice yields two properties with
            // different IDs.
            lMatter.ID = Guid.NewGuid();
            lMatter.Detail.FeeStructureID = this.FeeStructure.ID;
            lMatter.Detail.BranchID = Branch.ID;

            return lMatter;
        }

        /// <summary>
        /// The only way to change UCRN, which stays an empty string until this is called.
        /// </summary>
        internal void SetUCRN(string UCRN)
        {
            FUCRN = UCRN;
        }

        public string UCRN
        {
            get { return FUCRN; }
        }
    }
}
