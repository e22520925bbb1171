namespace BriteVex
{
    /// <summary>
    /// Address object used in assignments
    /// </summary>
    public class Address : BaseObject
    {
        private string FBuildingName = string.Empty;
        private string FBuildingNumber = string.Empty;
        private string FLine1 = string.Empty;
        private string FLine2 = string.Empty;
        private string FCity = string.Empty;
        private County FCounty = new County();
        private string FPostcode = string.Empty;

        /// <summary>
        /// Building name
        /// </summary>
        public string BuildingName
        {
            get { return FBuildingName; }
            set
            {
                // Ordinal string comparison, so a change of case counts as a change and raises a
                // notification.
                if (FBuildingName != value)
                {
                    FBuildingName = value;
                    OnPropertyChanged("BuildingName");
                }
            }
        }

        /// <summary>
        /// Building / House number
        /// </summary>
        public string BuildingNumber
        {
            get { return FBuildingNumber; }
            set
            {
                if (FBuildingNumber != value)
                {
                    FBuildingNumber = value;
                    OnPropertyChanged("BuildingNumber");
                }
            }
        }

        /// <summary>
        /// Line 1 of the address. Street / road name
        /// </summary>
        public string Line1
        {
            get { return FLine1; }
            set
            {
                if (FLine1 != value)
                {
                    FLine1 = value;
                    OnPropertyChanged("Line1");
                }
            }
        }

        /// <summary>
        /// Line 2 of the address. Locality, additional street information
        /// </summary>
        public string Line2
        {
            get { return FLine2; }
            set
            {
                if (FLine2 != value)
                {
                    FLine2 = value;
                    OnPropertyChanged("Line2");
                }
            }
        }

        /// <summary>
        /// City / town of the address.
        /// </summary>
        public string City
        {
            get { return FCity; }
            set
            {
                if (FCity != value)
                {
                    FCity = value;
                    OnPropertyChanged("City");
                }
            }
        }

        /// <summary>
        /// Gets the 'name' of the county - if a county is not set it returns an empty string.
        /// </summary>
        public string CountyName
        {
            get
            {
                // Both checks guard the getter because County.Name may itself be null even though
                // County is never null after construction.
                if (County != null && County.Name != null)
                {
                    return County.Name;
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Response object holding information about the county of the address.
        /// </summary>
        public County County
        {
            get { return FCounty; }
            set
            {
                // A null county is ignored rather than stored, so the field always holds a County
                // object; the default constructor passes null and keeps the empty County created
                // with the field. A county with the same ID as the current one is also ignored, so
                // replacing it with a differently named object of equal ID changes nothing.
                if (value != null && FCounty.ID != value.ID)
                {
                    FCounty = value;
                    OnPropertyChanged("County");
                }
            }
        }

        /// <summary>
        /// Postcode of the address
        /// </summary>
        public string Postcode
        {
            get { return FPostcode; }
            set
            {
                if (FPostcode != value)
                {
                    FPostcode = value;
                    OnPropertyChanged("Postcode");
                }
            }
        }

        /// <summary>
        /// Creates a new instance of an RPM address
        /// </summary>
        public Address()
            : this(string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, null, string.Empty)
        {
        }

        /// <summary>
        /// Creates a new instance of an RPM address
        /// </summary>
        /// <param name="buildingName"></param>
        /// <param name="buildingNumber"></param>
        /// <param name="line1"></param>
        /// <param name="line2"></param>
        /// <param name="city"></param>
        /// <param name="county"></param>
        /// <param name="postcode"></param>
        public Address(string buildingName, string buildingNumber, string line1,
                       string line2, string city, County county, string postcode)
        {
            // Each assignment goes through the property setter, so differing values raise a change
            // notification during construction.
            BuildingName = buildingName;
            BuildingNumber = buildingNumber;
            Line1 = line1;
            Line2 = line2;
            City = city;
            County = county;
            Postcode = postcode;
        }

        /// <summary>
        /// Gets a string representation of the address
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // The parts go in this fixed order from most specific to least; empty parts are passed
            // through as they stand, so how blanks are skipped depends on the helper.
            return BriteVex.Helpers.Presentation.ConcatTextWithSeperator(", ", BuildingName, BuildingNumber, Line1, Line2, City, CountyName, Postcode);
        }
               
    }
}
