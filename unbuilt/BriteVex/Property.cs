using System;
using System.Data.SqlTypes;

namespace BriteVex
{
    /// <summary>
    /// Represents a LorrotraPM Property.
    /// </summary>
    public class Property : BaseObject
    {
        /// <summary>
        /// Gets or sets a value indicating the address of the Property.
        /// </summary>
        public Address Address
        {
            get
            {
                return FAddress;
            }
            set
            {
                // Address may be set to null; ToString then throws NullReferenceException.
                if (value != FAddress)
                {
                    FAddress = value;
                    OnPropertyChanged("Address");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets a value indicating the PropertyType of this Property.
        /// </summary>
        public PropertyType PropertyType
        {
            get
            {
                return FPropertyType;
            }
            set
            {
                if (value != FPropertyType)
                {
                    FPropertyType = value;
                    OnPropertyChanged("PropertyType");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating the age (in years) of this Property.
        /// </summary>
        public int Age
        {
            get
            {
                return FAge;
            }
            set
            {
                if (value != FAge)
                {
                    FAge = value;
                    OnPropertyChanged("Age");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating the number root of this Property.
        /// </summary>
        public string NumberRoot
        {
            get
            {
                return FNumberRoot;
            }
            set
            {
                if (value != FNumberRoot)
                {
                    FNumberRoot = value;
                    OnPropertyChanged("NumberRoot");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this Property is a freehold.
        /// </summary>
        public bool FreeHold
        {
            get
            {
                return FFreeHold;
            }
            set
            {
                if (value != FFreeHold)
                {
                    FFreeHold = value;
                    OnPropertyChanged("FreeHold");
                }
            }
        }

        /// <summary>
        /// Gets or sets the date of listing for this Property.
        /// </summary>
        public DateTime DateOfListing
        {
            get
            {
                return FDateOfListing;
            }
            set
            {
                // Set the date to a clean date if invalid, otherwise RPM chokes.
                if (FDateOfListing != value.Date)
                {
                    // The value is compared by date only, so a value with the same day but a
                    // different time raises no change. Dates before the SQL Server datetime
                    // minimum are clamped to it; for example, DateTime.MinValue (year 1) is stored
                    // as 1 January 1753.
                    if (value.Date < SqlDateTime.MinValue.Value.Date)
                    {
                        FDateOfListing = SqlDateTime.MinValue.Value.Date;
                    }
                    else
                    {
                        FDateOfListing = value.Date;
                    }

                    OnPropertyChanged("DateOfListing");
                }
            }
        }

        /// <summary>
        /// Gets or sets the asking price for this Property.
        /// </summary>
        public decimal AskingPrice
        {
            get
            {
                return FAskingPrice;
            }
            set
            {
                if (value != FAskingPrice)
                {
                    FAskingPrice = value;
                    OnPropertyChanged("AskingPrice");
                }
            }
        }

        /// <summary>
        /// Gets or sets the contract price for this Property.
        /// </summary>
        public decimal ContractPrice
        {
            get
            {
                return FContractPrice;
            }
            set
            {
                if (value != FContractPrice)
                {
                    FContractPrice = value;
                    OnPropertyChanged("ContractPrice");
                }
            }
        }

        /// <summary>
        /// Gets or sets the loan value for this Property.
        /// </summary>
        public decimal LoanValue
        {
            get
            {
                return FLoanValue;
            }
            set
            {
                if (value != FLoanValue)
                {
                    FLoanValue = value;
                    OnPropertyChanged("LoanValue");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this Property can proceed to exchange.
        /// </summary>
        public bool Proceedable
        {
            get
            {
                return FProceedable;
            }
            set
            {
                if (value != FProceedable)
                {
                    FProceedable = value;
                    OnPropertyChanged("Proceedable");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the client wishes to verbally instruct instead of using LorrotraPM Online.
        /// </summary>
        public bool VerballyInstructed
        {
            get
            {
                return FVerballyInstructed;
            }
            set
            {
                if (value != FVerballyInstructed)
                {
                    FVerballyInstructed = value;
                    OnPropertyChanged("VerballyInstructed");
                }
            }
        }

        // Private instance variables below here.

        private Address FAddress = new Address();
        /// <summary>
        /// Defaults to a fresh PropertyType rather than null.
        /// </summary>
        private PropertyType FPropertyType = new PropertyType();
        private int FAge;
        private string FNumberRoot = string.Empty;
        private bool FFreeHold;
        /// <summary>
        /// Starts at the earliest date SQL Server datetime can hold. The public constructors
        /// replace it with today's date.
        /// </summary>
        private DateTime FDateOfListing = SqlDateTime.MinValue.Value.Date;
        private decimal FAskingPrice;
        private decimal FContractPrice;
        private decimal FLoanValue;
        private bool FProceedable;
        private bool FVerballyInstructed;

        /// <summary>
        /// Initializes a new instance of the <see cref="Property"/> class.
        /// </summary>
        public Property()
            : this(new Address())
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Property"/> class.
        /// </summary>
        /// <param name="address">The Address of the Property.</param>
        public Property(Address address)
            : this(address, new PropertyType())
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Property"/> class.
        /// </summary>
        /// <param name="address">The Address of the Property.</param>
        /// <param name="type">The type of the Property.</param>
        public Property(Address address, PropertyType type)
            : this(address, type, 0, string.Empty, true, DateTime.Now.Date, 0, 0, 0, false, false)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Property"/> class.
        /// </summary>
        /// <param name="address">The Address of the Property.</param>
        /// <param name="type">The type of the Property.</param>
        /// <param name="age">The age in years of the Property.</param>
        /// <param name="numberRoot">The number root of the Property.</param>
        /// <param name="freeHold">A value indicating whether the Property is a freehold.</param>
        /// <param name="dateOfListing">The date of listing for this Property.</param>
        /// <param name="askingPrice">The on sale asking price of the Property.</param>
        /// <param name="contractPrice">The agreed contract price of the Property.</param>
        /// <param name="loanValue">The loan value of the Property.</param>
        /// <param name="proceedable">A value indicating whether the Property can proceed to exchange.</param>
        /// <param name="verballyInstructed">A value indicating whether the client wishes to verbally instruct instead of using LorrotraPM Online.</param>
        public Property(Address address, PropertyType type, int age, string numberRoot, bool freeHold, DateTime dateOfListing, decimal askingPrice, decimal contractPrice, decimal loanValue, bool proceedable, bool verballyInstructed)
        {
            // Every constructor ends up here. The shorter forms supply age 0, an empty number
            // root, freehold true, today's date, zero prices and false for both flags.
            Address = address;
            PropertyType = type;
            Age = age;
            NumberRoot = numberRoot;
            FreeHold = freeHold;
            // Goes through the setter, so any time of day is dropped and early dates are clamped.
            DateOfListing = dateOfListing;
            AskingPrice = askingPrice;
            ContractPrice = contractPrice;
            LoanValue = loanValue;
            Proceedable = proceedable;
            VerballyInstructed = verballyInstructed;
        }

        /// <summary>
        /// Returns a string representation of this instance.
        /// </summary>
        /// <returns>Returns a string representation of this instance.</returns>
        public override string ToString()
        {
            // Relies on Address being non-null.
            return Address.ToString();
        }
    }
}
