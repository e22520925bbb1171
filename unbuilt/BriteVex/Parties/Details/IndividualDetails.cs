/*
 * Holds personal details for an individual party: dates of birth and death, marital, employment
 * and domicile status, tax details, occupation and death details. Each setter stores a value and
 * raises OnPropertyChanged with the property name only when the value differs from the current
 * one. Age is not stored; each read works it out from the two dates through DateTimeHelper. The
 * constructor puts both dates at SqlDateTime.MinValue and every string at empty, so a new instance
 * holds no nulls in those fields.
 */
using System;
using System.Data.SqlTypes;
using BriteVex.Helpers.Options;
using NorraTo;

namespace BriteVex.Parties.Details
{
    public class IndividualDetails : BaseObject
    {
        #region Private class vars
        private DateTime FDateOfBirth;
        private DateTime FDateOfDeath;
        /// <summary>
        /// The enum-typed fields are not set in the constructor, so they start at their zero value.
        /// </summary>
        private MaritalStatus FMaritalStatus;
        private string FTaxDistrict;
        private string FTaxReference;
        private EmploymentStatus FEmploymentStatus;
        private string FOccupation;
        private Domicile FDomicile;
        private string FDeathCertificateNumber;
        private string FPlaceOfDeath;
        #endregion

        #region public methods
        public DateTime DateOfBirth
        {
            get { return FDateOfBirth; }
            set
            {
                if (value != FDateOfBirth)
                {
                    FDateOfBirth = value;
                    OnPropertyChanged("DateOfBirth");
                }
            }
        }

        public DateTime DateOfDeath
        {
            get { return FDateOfDeath; }
            set
            {
                if (value != FDateOfDeath)
                {
                    FDateOfDeath = value;
                    OnPropertyChanged("DateOfDeath");
                }
            }
        }

        /// <summary>
        /// Recomputed on every read from DateOfBirth and DateOfDeath, so it follows changes to
        /// either, though it raises no notification of its own.
        /// </summary>
        public string Age
        {
            get 
            {
                string lAge;
                string lPoomType;

                // GetAgeDescription gives two outputs; only the age text is returned and lPoomType
                // is discarded.
                DateTimeHelper.GetAgeDescription(DateOfBirth, DateOfDeath, out lAge, out lPoomType);

                return lAge;
            }
            
        }

        public MaritalStatus MaritalStatus
        {
            get { return FMaritalStatus; }
            set
            {
                if (value != FMaritalStatus)
                {
                    FMaritalStatus = value;
                    OnPropertyChanged("MaritalStatus");
                }
            }
        }

        public string TaxDistrict
        {
            get { return FTaxDistrict; }
            set
            {
                if (value != FTaxDistrict)
                {
                    FTaxDistrict = value;
                    OnPropertyChanged("TaxDistrict");
                }
            }
        }

        public string TaxReference
        {
            get { return FTaxReference; }
            set
            {
                if (value != FTaxReference)
                {
                    FTaxReference = value;
                    OnPropertyChanged("TaxReference");
                }
            }
        }

        public EmploymentStatus EmploymentStatus
        {
            get { return FEmploymentStatus; }
            set
            {
                if (value != FEmploymentStatus)
                {
                    FEmploymentStatus = value;
                    OnPropertyChanged("EmploymentStatus");
                }
            }
        }

        public string Occupation
        {
            get { return FOccupation; }
            set
            {
                if (value != FOccupation)
                {
                    FOccupation = value;
                    OnPropertyChanged("Occupation");
                }
            }
        }

        public Domicile Domicile
        {
            get { return FDomicile; }
            set
            {
                if (value != FDomicile)
                {
                    FDomicile = value;
                    OnPropertyChanged("Domicile");
                }
            }
        }

        public string DeathCertificateNumber
        {
            get { return FDeathCertificateNumber; } 
            set
            {
                if (value != FDeathCertificateNumber)
                {
                    FDeathCertificateNumber = value;
                    OnPropertyChanged("DeathCertificateNumber");
                }
            }
        }

        public string PlaceOfDeath
        {
            get { return FPlaceOfDeath; }
            set
            {
                if (value != FPlaceOfDeath)
                {
                    FPlaceOfDeath = value;
                    OnPropertyChanged("PlaceOfDeath");
                }
            }
        }
 
        public IndividualDetails()
        {
            // SqlDateTime.MinValue is the lowest value SQL Server's datetime type accepts, so
            // these starting dates fit that column type.
            FDateOfBirth = SqlDateTime.MinValue.Value;
            FDateOfDeath = SqlDateTime.MinValue.Value;
            // Strings start empty rather than null; a later setter call may still store null.
            FTaxDistrict = String.Empty;
            FTaxReference = String.Empty;
            FOccupation = String.Empty;
            FDeathCertificateNumber = String.Empty;
            FPlaceOfDeath = String.Empty;
        } 
        #endregion

    }
}
