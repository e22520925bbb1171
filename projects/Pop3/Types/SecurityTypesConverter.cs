/*
 * Converts SecurityTypes values to and from the three display strings, so the same text is used
 * for showing a choice and for parsing it back. FromName is strict, while ToName falls back to
 * "None" for any member it has no case for. GetNames builds the display list by passing every enum
 * member through ToName.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Pop3Connector.Types
{
    internal static class SecurityTypesConverter
    {
        #region Consts

        public const string None = "None";

        public const string ExplicitSslTls = "Explicit SSL/TLS";

        public const string ImplicitSslTls = "Implicit SSL/TLS";

        #endregion

        #region Internal Methods

        /// <summary>
        /// Exact, case-sensitive match on the display names; anything else, including null, throws.
        /// </summary>
        internal static SecurityTypes FromName(string value)
        {
            switch (value)
            {
                case None:
                    return SecurityTypes.NoSecurity;
                case ExplicitSslTls:
                    return SecurityTypes.ExplicitSSLTLS;
                case ImplicitSslTls:
                    return SecurityTypes.ImplicitSSLTLS;
                default:
                    // The message includes the rejected text. Interpolation shows a null value as
                    // nothing after the dash.
                    throw new Exception($"Invalid security type name - {value}");
            }
        }

        internal static string ToName(SecurityTypes value)
        {
            switch (value)
            {
                case SecurityTypes.ExplicitSSLTLS:
                    return ExplicitSslTls;
                case SecurityTypes.ImplicitSSLTLS:
                    return ImplicitSslTls;
                default:
                    return None;
            }
        }

        /// <summary>
        /// Evaluated lazily; each enumeration of the result walks the enum again.
        /// </summary>
        internal static IEnumerable<string> GetNames()
        {
            // Names come in the order Enum.GetValues returns them, which is sorted by underlying
            // value. Any two members that both fall to the default would each give "None", so the
            // list would hold duplicates.
            return Enum.GetValues(typeof(SecurityTypes)).Cast<SecurityTypes>().Select(ToName);
        }
        #endregion
    }
}
