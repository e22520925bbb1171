/*
 * Holds a company's name, registration details, address and VAT data, and reports edits through
 * OnPropertyChanged. Each public setter returns early when the value is unchanged; otherwise it
 * stores the value and raises a change named after the property. All constructors chain to the
 * seven-argument one. That constructor seeds defaults, assigns through the setters and then
 * listens to the address so that address edits surface as a CompanyAddress change.
 * IncorporationDate is kept date-only and never earlier than the SQL Server minimum datetime.
 */
using System;
using System.ComponentModel;
using System.Data.SqlTypes;

namespace BriteVex
{
    public class Company : BaseObject
    {
        private string FCompanyName;
        private string FCertificateNumber;
        /// <summary>
        /// Always a date with no time part, clamped to at least SqlDateTime.MinValue's date.
        /// </summary>
        private DateTime FIncorporationDate;
        private string FIncorporationCountry;
        private Address FCompanyAddress;
        private bool FVatRegistered;
        private string FVatNumber;


        /// <summary>
        /// Gets or sets the Company Name.
        /// </summary>
        public string CompanyName
        {
            get { return FCompanyName; }
            set
            {
                if (FCompanyName == value) return;
                FCompanyName = value;
                OnPropertyChanged("CompanyName");
            }
        }

        /// <summary>
        /// Gets or sets the Certificate Number.
        /// </summary>
        public string CertificateNumber
        {
            get { return FCertificateNumber; }
            set
            {
                if (FCertificateNumber == value) return;
                FCertificateNumber = value;
                OnPropertyChanged("CertificateNumber");
            }
        }

        /// <summary>
        /// Gets or sets the Incorporation Date.
        /// </summary>
        public DateTime IncorporationDate
        {
            get { return FIncorporationDate; }
            set
            {
                // Compares against the date part only, so setting the stored day with any time of
                // day returns without raising a change.
                if (FIncorporationDate == value.Date) return;
                // Values below the SQL minimum, such as the DateTime.MinValue passed by the
                // five-argument constructor, are stored as SqlDateTime.MinValue's date so the
                // value stays storable in SQL Server.
                if (value.Date < SqlDateTime.MinValue.Value.Date)
                {
                    FIncorporationDate = SqlDateTime.MinValue.Value.Date;
                }
                else
                {
                    FIncorporationDate = value.Date;
                }
                OnPropertyChanged("IncorporationDate");
            }
        }

        /// <summary>
        /// Gets or sets the Incorporation Country.
        /// </summary>
        public string IncorporationCountry
        {
            get { return FIncorporationCountry; }
            set
            {
                if (FIncorporationCountry == value) return;
                FIncorporationCountry = value;
                OnPropertyChanged("IncorporationCountry");
            }
        }

        /// <summary>
        /// Gets the Company Address.
        /// </summary>
        public Address CompanyAddress
        {
            get { return FCompanyAddress; }
            // The setter is private and raises no change; the address is assigned only in the
            // constructor.
            private set
            {
                // This compares references, not address contents.
                if (FCompanyAddress == value) return;
                FCompanyAddress = value;
            }
        }

        /// <summary>
        /// Gets or sets VAT registered status.
        /// </summary>
        public bool VatRegistered
        {
            get { return FVatRegistered; }
            set
            {
                if (FVatRegistered == value) return;
                FVatRegistered = value;
                OnPropertyChanged("VatRegistered");
            }
        }

        /// <summary>
        /// Gets or sets the VAT Number.
        /// </summary>
        public string VatNumber
        {
            get { return FVatNumber; }
            set
            {
                if (FVatNumber == value) return;
                FVatNumber = value;
                OnPropertyChanged("VatNumber");
            }
        }

        /// <summary>
        /// Starts with an empty name, a new Address, no VAT registration and an empty VAT number.
        /// </summary>
        public Company()
            : this(String.Empty, new Address(), false, String.Empty)
        {

        }

        public Company(string companyName, Address address, bool vatRegistered, string vatNumber)
            : this(companyName, address, vatRegistered, vatNumber, String.Empty)
        {

        }

        /// <summary>
        /// Passes DateTime.MinValue, which the IncorporationDate setter clamps to the SQL minimum.
        /// </summary>
        public Company(string companyName, Address address, bool vatRegistered, string vatNumber, string certificateNumber)
            : this(companyName, address, vatRegistered, vatNumber, certificateNumber, DateTime.MinValue, String.Empty)
        {

        }

        public Company(string companyName, Address address, bool vatRegistered, string vatNumber, string certificateNumber, DateTime incorporationDate, string incorporationCountry)
        {
            // Fields are seeded before the setters run, so each equality check compares against a
            // non-null default.
            FCompanyName = String.Empty;
            FCertificateNumber = String.Empty;
            FIncorporationDate = SqlDateTime.MinValue.Value.Date;
            FIncorporationCountry = String.Empty;
            FCompanyAddress = new Address();
            FVatNumber = String.Empty;

            // Any argument that differs from its seed makes its setter call OnPropertyChanged
            // during construction.
            CompanyName = companyName;
            // address must not be null, because the subscription below dereferences
            // CompanyAddress.
            CompanyAddress = address;
            VatRegistered = vatRegistered;
            VatNumber = vatNumber;
            CertificateNumber = certificateNumber;
            IncorporationDate = incorporationDate;
            IncorporationCountry = incorporationCountry;

            // The handler is attached to the Address actually passed in, after all other fields
            // are set.
            CompanyAddress.PropertyChanged += new PropertyChangedEventHandler(CompanyAddress_PropertyChanged);
        }

        void CompanyAddress_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Any property change on the address is reported as a change of CompanyAddress itself.
            OnPropertyChanged("CompanyAddress");
        }

        public override string ToString()
        {
            // A null address prints as empty, giving "Name / " instead of an exception.
            string address = CompanyAddress != null ? CompanyAddress.ToString() : String.Empty;

            return CompanyName + " / " + address;
        }
    }
}
