/*
 * Gives the constituent record fields short constant names that other code can use to read found
 * records. Each constant simply aliases one ERECORDSFields member, so changing a constant changes
 * which field is read wherever it is used.
 */
using BBREAPI7;

namespace PriraTor.Connectors.RaisersEdge.Library.Wrappers
{
    /// <summary>
    /// The constituent record fields a found record is read by.
    /// </summary>
    internal partial class RecordFinder
    {
        internal const ERECORDSFields c_lLastName = ERECORDSFields.RECORDS_fld_LAST_NAME;
        internal const ERECORDSFields c_lFirstName = ERECORDSFields.RECORDS_fld_FIRST_NAME;
        internal const ERECORDSFields c_lMiddleName = ERECORDSFields.RECORDS_fld_MIDDLE_NAME;
        internal const ERECORDSFields c_lFullName = ERECORDSFields.RECORDS_fld_FULL_NAME;
        internal const ERECORDSFields c_lDateOfBirth = ERECORDSFields.RECORDS_fld_BIRTH_DATE;
        internal const ERECORDSFields c_lBirthPlace = ERECORDSFields.RECORDS_fld_BIRTHPLACE;
        /// <summary>
        /// The deceased flag and the deceased date are separate fields, read through two separate
        /// constants.
        /// </summary>
        internal const ERECORDSFields c_lDeceasedFlag = ERECORDSFields.RECORDS_fld_DECEASED;
        internal const ERECORDSFields c_lDateOfDeath = ERECORDSFields.RECORDS_fld_DECEASED_DATE;
        internal const ERECORDSFields c_lEthnicity = ERECORDSFields.RECORDS_fld_ETHNICITY;
        /// <summary>
        /// c_lSex reads the SEX field.
        /// </summary>
        internal const ERECORDSFields c_lSex = ERECORDSFields.RECORDS_fld_SEX;
        /// <summary>
        /// Income uses two fields: c_lTotalIncomeMask reads INCOME and c_lTotalIncomeRange reads
        /// INCOME_RANGE.
        /// </summary>
        internal const ERECORDSFields c_lTotalIncomeMask = ERECORDSFields.RECORDS_fld_INCOME;
        internal const ERECORDSFields c_lTotalIncomeRange = ERECORDSFields.RECORDS_fld_INCOME_RANGE;
        internal const ERECORDSFields c_lMaritalStatus = ERECORDSFields.RECORDS_fld_MARITAL_STATUS;
        internal const ERECORDSFields c_lReligion = ERECORDSFields.RECORDS_fld_RELIGION;
        /// <summary>
        /// c_lNameLast2 reads the MAIDEN_NAME field.
        /// </summary>
        internal const ERECORDSFields c_lNameLast2 = ERECORDSFields.RECORDS_fld_MAIDEN_NAME;
        internal const ERECORDSFields c_lNickname = ERECORDSFields.RECORDS_fld_NICKNAME;
        internal const ERECORDSFields c_lTitle1 = ERECORDSFields.RECORDS_fld_TITLE_1;
        internal const ERECORDSFields c_lTitle2 = ERECORDSFields.RECORDS_fld_TITLE_2;
        internal const ERECORDSFields c_lSuffix1 = ERECORDSFields.RECORDS_fld_SUFFIX_1;
        internal const ERECORDSFields c_lSuffix2 = ERECORDSFields.RECORDS_fld_SUFFIX_2;
        internal const ERECORDSFields c_lTarget = ERECORDSFields.RECORDS_fld_TARGET;
        /// <summary>
        /// c_lReceiptStatus reads the RECEIPT_TYPE field.
        /// </summary>
        internal const ERECORDSFields c_lReceiptStatus = ERECORDSFields.RECORDS_fld_RECEIPT_TYPE;
        /// <summary>
        /// c_lNoValidAddress reads the NO_VALID_ADDRESSES flag.
        /// </summary>
        internal const ERECORDSFields c_lNoValidAddress = ERECORDSFields.RECORDS_fld_NO_VALID_ADDRESSES;
    }
}
