namespace Drarivan.SmartZoneOCRSdk
{
    /// <summary>
    /// Specifies the FieldType of an <see cref="SmartZoneOcr">SmartZoneOcr</see> object.
    /// </summary>
    public enum FieldType
    {
        /// <summary>
        /// No string filter. The result will include all characters the OCR recognized, excluding 
        /// whitespaces, as well as any recognition confidence values the OCR computes.
        /// </summary>
        GeneralText = 0,


        /// <summary>
        /// Currency filter. A currency value (dollar amount) recognized in the field region will be output to the data 
        /// file.If more than one valid currency value is identified in the field region, the SmartZone Master ICR 
        /// strikeout filter will attempt to determine which of these values is most likely to be the correct value, 
        /// based on locational and other information. When this filter cannot determine which value is correct, it 
        /// will output the label *MultipleCurrencyValues* to the data file.
        /// </summary>
        Currency = 10,

        /// <summary>
        /// Currency plus filter. A currency value (dollar amount) recognized in the field region, where the digits preceding
        /// the decimal point are more likely (but not certain) to be correct, than in the typical Currency filter result -
        /// this would be appropriate, for example, if it is an OCR-written item such as the days hours field on a free-form
        /// sheet. If configured to do so in the ZonalSZT.INI file, the Currency plus filter can also recognize dollar amounts 
        /// issued as a range (i.e., it can process field results like 5-7, 150-175, 2-2.5, etc.) If a range amount is 
        /// encountered, the filter will calculate the mean of the two values in the range and return that value in the data 
        /// file, followed by the notice *range value*. I.e., the notice *range value* reports that the value 5-7 has 
        /// returned was mean of the two actual values returned (i.e., 5-7 would return as 6).
        /// </summary>
        CurrencyPlus = 20,

        /// <summary>
        /// Date filter. A full date with the format MM/DD/YY, MM/DD/YYYY, MM-DD-YY, MM-DD-YYYY, MM.DD.YY 
        /// or MM.DD.YYYY will be output to a data file, including the / (forward slash), 
        /// - (hyphen), and . (period) characters.The Date filter will search for formulations that are 
        /// clearly dates, even when they are improperly written.For example, the Date filter can recognize 
        /// a result like 5495(a numeral without delimiter chars) as 05/04/95. If the Date filter cannot 
        /// process a given date, it will also output the label "*IncompleteDate*." The *IncompleteDate* 
        /// notice is passed for any date that represents less than the complete "triad" of day, month, and 
        /// year. This may occur if the date in its entirety isn't written, or if the date written exists 
        /// outside of the conventional range of year values - e.g., the Date filter will yield the notice *IncompleteDate* 
        /// for January 1, 1930 or January 1, 2032. Note that may different formats exist for date representation, 
        /// and some of these formats may not return from the Date filter as complete dates.
        /// </summary>
        Date = 40,

        /// <summary>
        /// E-mail filter. An email address recognized in the field region will be output to the data file. The filter will format 
        /// the email interpretation as "userid@domain.top-levelextension". If no valid email address exists in the OCR-recognized 
        /// field region, the output will be "--" (two hyphen characters).
        /// </summary>
        Email = 50,

        /// <summary>
        /// Social Security Number filter. A Social Security number (SSN) recognized in the field region will be output to the data file, 
        /// including delimiter characters, if any, separating the three number clusters of the SSN. If the Social Security filter cannot 
        /// recognize a valid number - or does not exist in the field region - on its initial scan, the number will return with the notice 
        /// "*preliminary*" to the SZResult field. 
        /// </summary>
        SocialSecurityNumber = 60,

        /// <summary>
        /// Time filter. A time of day value formatted as hh:mm or hh:mm:ss will be output to the data file, including the : 
        /// (colon) delimiter characters. If the Time filter cannot verify the format of the time as being correct it will 
        /// output the notice "*preliminary*."
        /// </summary>
        Time = 70,

        /// <summary>
        /// Telephone Number filter. A telephone number recognized in the field region will output to the data file as 
        /// stacked three character groups (xxx-xxx-xxxx). The filter will ignore characters provided to the data file 
        /// and will formulate a solution based only on the eleven numerals of the telephone number, adding delimiter characters 
        /// as specified in this paragraph. The data file will also include the notice *preliminary* to indicate that a locational 
        /// character has not appeared.
        /// </summary>
        UnitedStatesPhoneNumber = 80,

        /// <summary>
        /// A URL recognized in the field region will be output to the data file. If no valid URL is found within the OCR-recognized field region, 
        /// the output will be “--” (two hyphen characters).
        /// </summary>
        URL = 130,

        /// <summary>
        /// Regular Expression filter. This is a <b>NOT</b> a filter that is selected from the OCR options. The Regular Expression 
        /// filter (and the Data Validation filter), work by using the A Regular Expression value specified in the WordList string (tag 130) 
        /// of the OCR Options. The field type returned for the filter depends on this string.
        /// </summary>
        RegularExpression = 140,

        /// <summary>
        /// Data Validation filter. This is a <b>NOT</b> a filter that is selected from the OCR options. The Data Validation 
        /// filter (and the Regular Expression filter), work by using the words in the in a WordList string (tag 130) of the 
        /// OCR Options. The field type returned for the filter depends on this string.
        /// </summary>
        DataValidationList = 150,

        /// <summary>
        /// If the field type is unknown.
        /// </summary>
        Unknown = 255
    };        
}
