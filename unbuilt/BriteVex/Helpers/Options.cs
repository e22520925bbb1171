/*
 * Pairs four enumerations with display-string conversions in both directions. Each XToString maps
 * a member to a fixed label, and each StringToX compares its input against those same labels by
 * calling XToString, so the two stay in step as long as new members are added to both methods.
 * Matching is exact and case-sensitive. Any unmatched input, including null, comes back as
 * NotSpecified, which is the first member (value 0) of every enum and so also its default value.
 */
using System;

namespace BriteVex.Helpers
{
    /// <summary>
    /// Container class to hold definitions of the various options, including String to Enum conversions.
    /// </summary>
    public class Options
    {
        /// <summary>
        /// Enumeration of the various gender options.
        /// </summary>
        public enum Gender
        {
            /// <summary>
            /// Members take implicit values from 0 in declaration order, so NotSpecified is 0 and
            /// Other is 3; inserting or reordering members changes those numbers.
            /// </summary>
            NotSpecified,
            Male,
            Female,
            Other
        }

        /// <summary>
        /// Converts the gender enumeration to a string for display purposes.
        /// </summary>
        public static string GenderToString(Options.Gender gender)
        {
            // The null start is always replaced, since the default branch covers any value without
            // its own case.
            string st = null;
            switch(gender)
            {
                case Options.Gender.Female:
                    st = "Female";
                    break;
                case Options.Gender.Male:
                    st = "Male";
                    break;
                case Options.Gender.NotSpecified:
                    st = "Not Specified";
                    break;
                case Options.Gender.Other:
                    st = "Other";
                    break;
                // Reached by values outside the declared members, e.g. (Options.Gender)7, which
                // are shown the same way as NotSpecified.
                default:
                    st = "Not Specified";
                    break;
            }
            
            return st;
        }

        /// <summary>
        /// Converts a display gender string to an enumeration.
        /// </summary>
        public static Options.Gender StringToGender(string gender)
        {
            // Comparing against GenderToString output keeps the accepted strings identical to the
            // displayed ones. For example, "Female" gives Female, but "female" or " Female" give
            // NotSpecified.
            if (gender == GenderToString(Options.Gender.Female))
            {
                return Options.Gender.Female;
            }
            else if (gender == GenderToString(Options.Gender.Male))
            {
                return Options.Gender.Male;
            }
            else if (gender == GenderToString(Options.Gender.Other))
            {
                return Options.Gender.Other;
            }
            else
            {
                // Covers null, empty or unknown text and the "Not Specified" label itself, so
                // every label round-trips to its own member.
                return Options.Gender.NotSpecified;
            }            
        }

        /// <summary>
        /// Enumeration of the various marital status options.
        /// </summary>
        public enum MaritalStatus
        {
            /// <summary>
            /// NotSpecified is 0 here too; the three civil-partnership members follow Widowed, so
            /// their implicit values are 5 to 7, and Other is 8.
            /// </summary>
            NotSpecified,
            Single,
            Married,
            Divorced,
            Widowed,
            CivilPartner,
            FormerCivilPartner,
            SurvivingCivilPartner,
            Other
        }

        /// <summary>
        /// Converts a marital status enumeration to a display string.
        /// </summary>
        public static string MaritalStatusToString(Options.MaritalStatus maritalStatus)
        {
            // NotSpecified has no case of its own and is handled by the default branch, together
            // with any out-of-range value.
            string st = null;
            switch(maritalStatus)
            {
                case Options.MaritalStatus.CivilPartner:
                    st = "Civil Partner";
                    break;
                case Options.MaritalStatus.Divorced:
                    st = "Divorced";
                    break;
                case Options.MaritalStatus.FormerCivilPartner:
                    // Multi-word members get spaced labels, e.g. FormerCivilPartner shows as
                    // "Former Civil Partner", and that spaced form is what StringToMaritalStatus
                    // expects.
                    st = "Former Civil Partner";                    
                    break;
                case Options.MaritalStatus.Married:
                    st = "Married";                    
                    break;
                case Options.MaritalStatus.Other:
                    st = "Other";                    
                    break;
                case Options.MaritalStatus.Single:
                    st = "Single";                    
                    break;
                case Options.MaritalStatus.SurvivingCivilPartner:
                    st = "Surviving Civil Partner";                    
                    break;
                case Options.MaritalStatus.Widowed:
                    st = "Widowed";                    
                    break;
                default:
                    st = "Not Specified";                    
                    break;
            }

            return st;
        }        

        /// <summary>
        /// Converts a display string to a marital status enumeration.
        /// </summary>
        public static Options.MaritalStatus StringToMaritalStatus(string maritalStatus)
        {
            // Tests each label in turn and returns on the first match; because every label is
            // distinct, the order of the tests does not change the result.
            if (maritalStatus == MaritalStatusToString(Options.MaritalStatus.CivilPartner))
            {
                return Options.MaritalStatus.CivilPartner;
            }
            else if (maritalStatus == MaritalStatusToString(Options.MaritalStatus.Divorced))
            {
                return Options.MaritalStatus.Divorced;
            }
            else if (maritalStatus == MaritalStatusToString(Options.MaritalStatus.FormerCivilPartner))
            {
                return Options.MaritalStatus.FormerCivilPartner;
            }
            else if (maritalStatus == MaritalStatusToString(Options.MaritalStatus.Married))
            {
                return Options.MaritalStatus.Married;
            }
            else if (maritalStatus == MaritalStatusToString(Options.MaritalStatus.Single))
            {
                return Options.MaritalStatus.Single;
            }
            else if (maritalStatus == MaritalStatusToString(Options.MaritalStatus.SurvivingCivilPartner))
            {
                return Options.MaritalStatus.SurvivingCivilPartner;
            }
            else if (maritalStatus == MaritalStatusToString(Options.MaritalStatus.Widowed))
            {
                return Options.MaritalStatus.Widowed;
            }
            else if (maritalStatus == MaritalStatusToString(Options.MaritalStatus.Other))
            {
                return Options.MaritalStatus.Other;
            }
            else
            {
                // Anything that matches no label, including "CivilPartner" written without spaces,
                // becomes NotSpecified.
                return Options.MaritalStatus.NotSpecified;
            }                        
        }

        /// <summary>
        /// Enumeration of the employement status options.
        /// </summary>
        public enum EmploymentStatus
        {
            /// <summary>
            /// Values run from NotSpecified = 0 to Disabled = 5; unlike the other enums, this one
            /// has no Other member.
            /// </summary>
            NotSpecified,
            Unemployed,
            Employed,
            SelfEmployed,
            Pensioner,
            Disabled
        }

        /// <summary>
        /// Converts a employment status enumeration to a display string.
        /// </summary>
        public static string EmploymentStatusToString(Options.EmploymentStatus employmentStatus)
        {
            string st = null;
            switch (employmentStatus)
            {
                case Options.EmploymentStatus.Unemployed:
                    st = "Unemployed";
                    break;
                case Options.EmploymentStatus.Employed:
                    st = "Employed";
                    break;
                case Options.EmploymentStatus.SelfEmployed:
                    // The label is hyphenated, with lower case after the hyphen, so
                    // StringToEmploymentStatus accepts "Self-employed" but not "Self Employed" or
                    // "SelfEmployed".
                    st = "Self-employed";
                    break;
                case Options.EmploymentStatus.Pensioner:
                    st = "Pensioner";
                    break;
                case Options.EmploymentStatus.Disabled:
                    st = "Disabled";
                    break;
                // Covers NotSpecified and any undeclared value alike.
                default:
                    st = "Not Specified";
                    break;
            }

            return st;
        }

        /// <summary>
        /// Converts a display string to the employment status enumeration.
        /// </summary>
        public static Options.EmploymentStatus StringToEmploymentStatus(string employmentStatus)
        {
            // Each test reuses EmploymentStatusToString, so changing a label there changes what
            // this method accepts.
            if (employmentStatus == EmploymentStatusToString(Options.EmploymentStatus.Disabled))
            {
                return Options.EmploymentStatus.Disabled;
            }
            else if (employmentStatus == EmploymentStatusToString(Options.EmploymentStatus.Pensioner))
            {
                return Options.EmploymentStatus.Pensioner;
            }
            else if (employmentStatus == EmploymentStatusToString(Options.EmploymentStatus.SelfEmployed))
            {
                return Options.EmploymentStatus.SelfEmployed;
            }
            else if (employmentStatus == EmploymentStatusToString(Options.EmploymentStatus.Unemployed))
            {
                return Options.EmploymentStatus.Unemployed;
            }
            else if (employmentStatus == EmploymentStatusToString(Options.EmploymentStatus.Employed))
            {
                return Options.EmploymentStatus.Employed;
            }
            else
            {
                // Returned for null, "Not Specified" and any other unmatched text.
                return Options.EmploymentStatus.NotSpecified;
            }
        }

        /// <summary>
        /// Enumeration of the domicile options.
        /// </summary>
        public enum Domicile
        {
            /// <summary>
            /// Values run from NotSpecified = 0 to RepublicOfIreland = 4, with England and Wales
            /// held as a single member.
            /// </summary>
            NotSpecified,
            EnglandAndWales,
            Scotland,
            NorthernIreland,
            RepublicOfIreland
        }

        /// <summary>
        /// Converts the domicile enumeration to a display string.
        /// </summary>
        public static string DomicileToString(Options.Domicile domicile)
        {
            string st = null;
            switch (domicile)
            {
                case Options.Domicile.EnglandAndWales:
                    // The label uses an ampersand, so StringToDomicile accepts "England & Wales"
                    // but not "England and Wales".
                    st = "England & Wales";
                    break;
                case Options.Domicile.NorthernIreland:
                    st = "Northern Ireland";
                    break;
                case Options.Domicile.RepublicOfIreland:
                    st = "Republic of Ireland";
                    break;
                case Options.Domicile.Scotland:
                    st = "Scotland";
                    break;
                // NotSpecified and undeclared values share this label.
                default:
                    st = "Not Specified";
                    break;
            }

            return st;
        }

        /// <summary>
        /// Converts the domicile string to enumeration.
        /// </summary>
        public static Options.Domicile StringToDomicile(string domicile)
        {
            // Each comparison reuses DomicileToString, so a label changed there changes what this
            // method accepts.
            if (domicile == DomicileToString(Options.Domicile.EnglandAndWales))
            {
                return Options.Domicile.EnglandAndWales;
            }
            else if (domicile == DomicileToString(Options.Domicile.NorthernIreland))
            {
                return Options.Domicile.NorthernIreland;
            }
            else if (domicile == DomicileToString(Options.Domicile.RepublicOfIreland))
            {
                return Options.Domicile.RepublicOfIreland;
            }
            else if (domicile == DomicileToString(Options.Domicile.Scotland))
            {
                return Options.Domicile.Scotland;
            }
            else
            {
                // Unmatched input, null included, maps to NotSpecified.
                return Options.Domicile.NotSpecified;
            }
        }
    }
}
