using ConveyanceLink.Core;
using BriteVex.Exceptions;
using BriteVex.Helpers;
using BriteVex.Search;

namespace BriteVex
{    
    /// <summary>
    /// Buyer or seller in an RPM matter
    /// </summary>
    public class BuyerSeller : User
    {
        private string FAccountNumber = string.Empty;
        private BuyerSellerTypeOptions FBuyerSellerType;
                
        /// <summary>
        /// Account number of the Buyer/Seller.
        /// </summary>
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

        /// <summary>
        /// Gets the BuyerSellerTypeOptions of the user
        /// </summary>
        public BuyerSellerTypeOptions BuyerSellerType
        {
            get { return FBuyerSellerType; }
            private set
            {
                if (value != FBuyerSellerType)
                {
                    FBuyerSellerType = value;
                }
            }
        }

        /// <summary>
        /// default constructor
        /// </summary>
        public BuyerSeller()
            : base()
        {
            // Marks the stored record as a buyer or seller instead of the SystemUser default.
            userType = UserTypeOptions.BuyerSeller;
        }

        /// <summary>
        /// constructor links the buyer or seller type
        /// </summary>
        /// <param name="buyerSellerType"></param>
        public BuyerSeller(BuyerSellerTypeOptions buyerSellerType)
            : this()
        {
            // The type can only be set here, since the setter is private; the default constructor
            // leaves it as None.
            this.BuyerSellerType = buyerSellerType;
        }

        #region RPM Mapping

        internal override void LoadRPMStoredObject(BaseStoredObject rpmObject, Connection connection, bool ignoreCustomFields)
        {
            base.LoadRPMStoredObject(rpmObject, connection, ignoreCustomFields);
            AccountNumber = ((ConveyanceLink.Core.User)rpmObject).AccountNo;
        }

        protected override void PopulateRPMStoredObject(BaseStoredObject rpmObject, Connection connection)
        {
            base.PopulateRPMStoredObject(rpmObject, connection);
            ConveyanceLink.Core.User rpmUser = (ConveyanceLink.Core.User)rpmObject;
            // Runs after the User mapping, so only the account number is added.
            rpmUser.AccountNo = AccountNumber;
        }

        internal override void Save(Connection connection)
        {
            ConveyanceLink.Core.User rpmUser = null;

            // Same fetch-or-create sequence as User.Save.
            lock (lockObj)
            {
                connection.Connect();

                if (IsNew)
                {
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

        #endregion 

        /// <summary>
        /// Specifies whether the object referes to a buyer or seller
        /// </summary>
        public enum BuyerSellerTypeOptions
        {
            /// <summary>
            /// None is the default left by the parameterless constructor.
            /// </summary>
            None,
            // Used to disambiguate between sellers & buyers
            Buyer,
            Seller
        }
    }
}
