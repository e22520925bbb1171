namespace Drarivan.SmartZoneICRSdk
{
	/// <summary>
	/// Specifies different types of handwritten data.
	/// </summary>
    public enum FieldType
	{
        /// <summary>
        /// The field contains only general text
        /// </summary>
        GeneralText = 0,
        /// <summary>
        /// The field contains a simple currency value
        /// </summary>
        Currency = 10,
        /// <summary>
        /// The field contains a currency value that can contain marks outside 
        /// the survey box borders. These additional marks are often used to 
        /// indicate decimal separators.
        /// </summary>
        CurrencyPlus = 20,
        /// <summary>
        /// The field contains a date
        /// </summary>
        Date = 40,
        /// <summary>
        /// The field contains an email address
        /// </summary>
        Email = 50,
        /// <summary>
        /// The field contains a social security number
        /// </summary>
        SocialSecurityNumber = 60,
        /// <summary>
        /// The field contains a time
        /// </summary>
        Time = 70,
        /// <summary>
        /// The field contains a U.S. phone number
        /// </summary>
        UnitedStatesPhoneNumber = 80,
        /// <summary>
        /// The field contains a web URL
        /// </summary>
        URL = 130,
        /// <summary>
        /// The field contains any value that matches a certain regular expression 
        /// pattern.
        /// </summary>
        RegularExpression = 140,
        /// <summary>
        /// The field contains any value that is part of a predefined list of values.
        /// </summary>
        DataValidationList = 150,
        /// <summary>
        /// The field type is unknown
        /// </summary>
        Unknown = 255,
	}
}
