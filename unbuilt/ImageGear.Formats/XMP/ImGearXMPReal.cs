using System;
using System.Globalization;

using ImageGear.Core;

namespace ImageGear.Formats.XMP {
    /// <summary>
    /// This class implements XMP Real value.
    /// </summary>
    public class ImGearXMPReal {
        public ImGearXMPReal(double value) {
            m_Value = value;
        }

        /// <summary>
        /// This constructor stores neither argument, so Value stays 0.
        /// </summary>
        public ImGearXMPReal(double value, string binRep) {

        }

        /// <summary>
        /// Returns the real value.
        /// </summary>
        public double Value {
            get { return m_Value; }
        }

        /// <summary>
        /// Returns the BinRepQualifier. Not yet implemented
        /// </summary>
        public string BinRepQualifier {
            get { return null; }
        }

        /// <exclude/>
        internal static ImGearXMPReal Parse(string text) {
            if (text == null) return null;

            ImGearXMPReal result = null;

            try {
                // Double.Parse uses the invariant culture, so the decimal separator is always
                // a point. Overflow and FormatException are both turned into a null result.
                result = new ImGearXMPReal(Double.Parse(text, CultureInfo.InvariantCulture));
            } catch (FormatException) {
                result = null;
            }

            return result;
        }

        double m_Value;
    }
}
