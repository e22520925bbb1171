using System;

using ImageGear.Core;
using A;


namespace ImageGear.Formats.XMP {
	/////////////////////////////////////////////////////////////////////////

	/// <summary>
	/// Base class of the XMP values.
	/// </summary>
	public abstract class ImGearXMPValue {
		protected ImGearXMPValue() {
		}


		/// <summary>
		/// Sets the value from its XMP text form. Each value type decides how to parse the text and
		/// which exceptions it lets through.
		/// </summary>
		internal abstract void SetValue(string text);
	}


	/////////////////////////////////////////////////////////////////////////

	/// <summary>
	/// This class implements the notion of a restricted enumeration that is compatible
	/// with the XMP standard.
	///
	/// Type parameter T should be derived from enumeration base type and shall have
	/// member System.String ToString() plus it shall be possible to Parse it and
	/// create from string representation.
	/// </summary>
	public class ImGearXMPEnum<T> : ImGearXMPValue where T : struct, IComparable, IFormattable, IConvertible {
		public ImGearXMPEnum() {
			m_Value = new T();
		}

		public ImGearXMPEnum(T value) {
			m_Value = value;
		}


		internal override void SetValue(string text) {
			// The match is case-sensitive because ignoreCase is false. Text that names no member
			// of T throws from Enum.Parse instead of returning null.
			m_Value = (T)Enum.Parse(typeof(T), text, false);
		}


		/// <value>Read enumeration value.</value>
		public T Value {
			get {
				return m_Value;
			}
		}


		// Overrides
		public override string ToString() {
			return Value.ToString();
		}


		/// <exclude/>
		internal static ImGearXMPEnum<T> Parse(string text) {
			// Null input gives a null result rather than an enumeration set to the default member.
			if (text == null) return null;

			ImGearXMPEnum<T> result = new ImGearXMPEnum<T>();

			result.SetValue(text);

			return result;
		}


		T m_Value;
	}


	/////////////////////////////////////////////////////////////////////////

	/// <summary>
    /// This class implements XMP textual string value.
	/// </summary>
    public class ImGearXMPString : ImGearXMPValue {
        public ImGearXMPString() {
            m_Value = null;
        }

        public ImGearXMPString(string value) {
            m_Value = value;
        }


        internal override void SetValue(string text) {
            m_Value = text;
        }


        /// <value>The current value.</value>
        public string Value {
            get {
                return m_Value;
            }
        }

        // Returns a copy of the string value.
        public override string ToString() {
            // Returns a separate string instance holding the same characters as the stored value.
            return string.Copy(m_Value);
        }


        /// <exclude/>
		internal static ImGearXMPString Parse(string text) {
			// Null input yields null, so a missing property stays distinguishable from an empty
			// string.
			if (text == null) return null;

			return new ImGearXMPString(text);
		}

		string m_Value;
    }


	/////////////////////////////////////////////////////////////////////////

	/// <summary>
	/// This class implements XMP integer value.
	/// </summary>
    public class ImGearXMPInteger : ImGearXMPValue {
        public ImGearXMPInteger() {
        }

        public ImGearXMPInteger(int value) {
            m_Value = value;
        }


        ///<value>Returns the integer value.</value>
        public int Value {
            get { return m_Value; }
        }

        internal override void SetValue(string text) {
            // Unlike Parse, this lets FormatException and OverflowException reach the caller.
            m_Value = int.Parse(text);
        }


        /// <summary>
        /// Converts the value from the XMP legal state to the .NET compliant string.
        /// </summary>
        /// <returns>The string converted from the integer value.</returns>
        public override string ToString() {
            return m_Value.ToString();
        }


        /// <summary>
        /// This methods parses the string to an integer value.
        /// </summary>
		/// <param name="text">A String object.</param>
        /// <returns>The ImGearXMPInteger object. A null reference is returned if the conversion of the value has failed.</returns>
        internal static ImGearXMPInteger Parse(string text) {
            if (text == null) return null;

            ImGearXMPInteger result = null;

            // Only FormatException is turned into a null result. Overflow, such as "99999999999",
            // still throws OverflowException.
            try {
                result = new ImGearXMPInteger(int.Parse(text));
            } catch (FormatException) {
                result = null;
            }

            return result;
        }

        int m_Value;
    }


	/////////////////////////////////////////////////////////////////////////

	/// <summary>
	/// This class implements XMP boolean value.
	/// </summary>
    public class ImGearXMPBoolean : ImGearXMPValue {
        public ImGearXMPBoolean(bool value) {
            m_Value = value;
        }

        public ImGearXMPBoolean() {
        }


        /// <summary>
        /// Returns the boolean value.
        /// </summary>
        public bool Value {
            get { return m_Value; }
        }


        internal override void SetValue(string text) {
        }


        /// <exclude/>
        internal static ImGearXMPBoolean Parse(string text) {
            if (text == null) return null;

            ImGearXMPBoolean result = null;

            try {
                // Convert.ToBoolean accepts "True" or "False" in any letter case; other text gives
                // a null result.
                result = new ImGearXMPBoolean(Convert.ToBoolean(text));
            } catch (FormatException) {
                result = null;
            }

            return result;
        }

        private bool m_Value;
    }


	/////////////////////////////////////////////////////////////////////////

	/// <summary>
	/// This class implements XMP date value.
    /// Each member of the class is optional.
    /// The syntax conforms to ISO8601.
	/// </summary>
    public class ImGearXMPDate : ImGearXMPValue {
        #region Portable interface

        public ImGearXMPDate() {
            m_Year = null;
            m_Month = null;
            m_Day = null;
            m_Hour = null;
            m_Minute = null;
            m_Second = null;
            m_Fraction = null;
            m_ZoneOffsetHour = null;
            m_ZoneOffsetMinute = null;
        }

        /// <summary>
        /// Creates a ImGearXMPDate object from .NET System.DateTime object.
        /// </summary>
        /// <param name="dateTime">.NET DateTime object</param>
        public ImGearXMPDate(DateTime dateTime) {
            Year = new ImGearXMPInteger(dateTime.Year);
            Month = new ImGearXMPInteger(dateTime.Month);
            Day = new ImGearXMPInteger(dateTime.Day);
            Hour = new ImGearXMPInteger(dateTime.Hour);
            Minute = new ImGearXMPInteger(dateTime.Minute);
            Second = new ImGearXMPInteger(dateTime.Second);
            // Milliseconds are stored as the fraction. For example, 250 ms is stored as 250, not
            // as a decimal part.
            Fraction = new ImGearXMPInteger(dateTime.Millisecond);
            // A zone offset is written only for local times. Utc and Unspecified values leave both
            // offset fields null, so ToString emits no zone.
            if (dateTime.Kind == DateTimeKind.Local) {
                TimeSpan tsOffset = TimeZone.CurrentTimeZone.GetUtcOffset(dateTime);
                ZoneOffsetHour = new ImGearXMPInteger(tsOffset.Hours);
                // The hour carries the sign and the minute is kept non-negative, matching the
                // ZoneOffsetMinute range check. For example, -03:30 gives hour -3 and minute 30.
                ZoneOffsetMinute = new ImGearXMPInteger(Math.Abs(tsOffset.Minutes));
            } else {
                ZoneOffsetHour = null;
                ZoneOffsetMinute = null;
            }
        }

        #region Properties

        /// <summary>
        /// Property values are converted from .NET compliant representation (an <see cref="ImGearXMPInteger"/> object)
        /// to the XMP compliant string.
        /// </summary>
        public ImGearXMPInteger Year {
            get { return m_Year; }
            set {
                if (value != null) {
                    // Every setter accepts null, meaning the member is absent. A non-null value
                    // outside its range throws INVALID_PARAMETER.
                    if ((value.Value < 0) || (value.Value > 9999)) ImGearException.ThrowError(ImGearErrorCodes.INVALID_PARAMETER);
                }
                m_Year = value;
            }
        }

        /// <summary>
        /// Property values are converted from .NET compliant representation (an <see cref="ImGearXMPInteger"/> object)
        /// to the XMP compliant string.
        /// </summary>
        public ImGearXMPInteger Month {
            get { return m_Month; }
            set {
                if (value != null) {
                    if ((value.Value < 1) || (value.Value > 12)) ImGearException.ThrowError(ImGearErrorCodes.INVALID_PARAMETER);
                }
                m_Month = value;
            }
        }

        /// <summary>
        /// Property values are converted from .NET compliant representation (an <see cref="ImGearXMPInteger"/> object)
        /// to the XMP compliant string.
        /// </summary>
        public ImGearXMPInteger Day {
            get { return m_Day; }
            set {
                if (value != null) {
                    if ((value.Value < 0) || (value.Value > 31)) ImGearException.ThrowError(ImGearErrorCodes.INVALID_PARAMETER);
                }
                m_Day = value;
            }
        }

        /// <summary>
        /// Property values are converted from .NET compliant representation (an <see cref="ImGearXMPInteger"/> object)
        /// to the XMP compliant string.
        /// </summary>
        public ImGearXMPInteger Hour {
            get { return m_Hour; }
            set {
                if (value != null) {
                    if ((value.Value < 0) || (value.Value > 23)) ImGearException.ThrowError(ImGearErrorCodes.INVALID_PARAMETER);
                }
                m_Hour = value;
            }
        }

        /// <summary>
        /// Property values are converted from .NET compliant representation (an <see cref="ImGearXMPInteger"/> object)
        /// to the XMP compliant string.
        /// </summary>
        public ImGearXMPInteger Minute {
            get { return m_Minute; }
            set {
                if (value != null) {
                    if ((value.Value < 0) || (value.Value > 59)) ImGearException.ThrowError(ImGearErrorCodes.INVALID_PARAMETER);
                }
                m_Minute = value;
            }
        }

        /// <summary>
        /// Property values are converted from .NET compliant representation (an <see cref="ImGearXMPInteger"/> object)
        /// to the XMP compliant string.
        /// </summary>
        public ImGearXMPInteger Second {
            get { return m_Second; }
            set {
                if (value != null) {
                    if ((value.Value < 0) || (value.Value > 59)) ImGearException.ThrowError(ImGearErrorCodes.INVALID_PARAMETER);
                }
                m_Second = value;
            }
        }

        /// <summary>
        /// Property values are converted from .NET compliant representation (an <see cref="ImGearXMPInteger"/> object)
        /// to the XMP compliant string.
        /// </summary>
        public ImGearXMPInteger Fraction {
            get { return m_Fraction; }
            set {
                if (value != null) {
                    // Only a lower bound applies to the fraction, because it holds the raw digit
                    // run with no fixed width.
                    if (value.Value < 0) ImGearException.ThrowError(ImGearErrorCodes.INVALID_PARAMETER);
                }
                m_Fraction = value;
            }
        }

        /// <summary>
        /// Property values are converted from .NET compliant representation (an <see cref="ImGearXMPInteger"/> object)
        /// to the XMP compliant string.
        /// </summary>
        public ImGearXMPInteger ZoneOffsetHour {
            get { return m_ZoneOffsetHour; }
            set {
                if (value != null) {
                    // The hour offset holds the sign, so it ranges from -23 to +23, while the
                    // minute offset stays within 0 to 59.
                    if ((value.Value < -23) || (value.Value > 23)) ImGearException.ThrowError(ImGearErrorCodes.INVALID_PARAMETER);
                }
                m_ZoneOffsetHour = value;
            }
        }

        /// <summary>
        /// Property values are converted from .NET compliant representation (an <see cref="ImGearXMPInteger"/> object)
        /// to the XMP compliant string.
        /// </summary>
        public ImGearXMPInteger ZoneOffsetMinute {
            get { return m_ZoneOffsetMinute; }
            set {
                if (value != null) {
                    if ((value.Value < 0) || (value.Value > 59)) ImGearException.ThrowError(ImGearErrorCodes.INVALID_PARAMETER);
                }
                m_ZoneOffsetMinute = value;
            }
        }

        #endregion

        internal override void SetValue(string text) {
            // Parsing goes through the validating setters. A field out of range throws, and fields
            // that were already assigned keep their new values.
            ImGearXMPDate date = Parse(text);

            Year = date.Year;
            Month = date.Month;
            Day = date.Day;
            Hour = date.Hour;
            Minute = date.Minute;
            Second = date.Second;
            Fraction = date.Fraction;
            ZoneOffsetHour = date.ZoneOffsetHour;
            ZoneOffsetMinute = date.ZoneOffsetMinute;
        }


        /// <summary>
        /// Returns an ImGearXMPDate object from a string value contained into an XMP packet.
        /// </summary>
		/// <param name="text">A String object.</param>
        /// <returns>The ImGearXMPDate object.</returns>
        /// 
        /// <exception cref="ImGearException">Thrown with the <see cref='ImGearErrorCodes.INVALID_PARAMETER'/> if a member of the date is out of range.</exception>
        internal static ImGearXMPDate Parse(string text) {
            //YYYY-MM-DDThh:mm:ssTZD
            ImGearXMPDate date = new ImGearXMPDate();
            // The fields are consumed left to right as "YYYY-MM-DDThh:mm:ss[.f][+|-hh:mm]". Any
            // prefix ending after a complete field is accepted, for example "2005" or "2005-07".
            string rest = text;

            if (text == null) return null;

            if (rest.Length > 0) {
                // Each field reads its full width without checking length. After a separator,
                // fewer than 4 or 2 characters make Substring throw.
                date.Year = ImGearXMPInteger.Parse(rest.Substring(0, 4));
                // Skip the field and its one-character separator. Math.Min lets a value that ends
                // right after the field leave an empty rest.
                rest = rest.Substring(Math.Min(5, rest.Length));
            }
            if (rest.Length > 0) {
                date.Month = ImGearXMPInteger.Parse(rest.Substring(0, 2));
                rest = rest.Substring(Math.Min(3, rest.Length));
            }
            if (rest.Length > 0) {
                date.Day = ImGearXMPInteger.Parse(rest.Substring(0, 2));
                rest = rest.Substring(Math.Min(3, rest.Length));
            }
            if (rest.Length > 0) {
                date.Hour = ImGearXMPInteger.Parse(rest.Substring(0, 2));
                rest = rest.Substring(Math.Min(3, rest.Length));
            }
            if (rest.Length > 0) {
                date.Minute = ImGearXMPInteger.Parse(rest.Substring(0, 2));
                rest = rest.Substring(Math.Min(3, rest.Length));
            }
            if (rest.Length > 0) {
                date.Second = ImGearXMPInteger.Parse(rest.Substring(0, 2));
                // Only the two seconds digits are removed, so a following '.' or zone sign stays
                // at the start of rest.
                rest = rest.Substring(Math.Min(2, rest.Length));
            }
            if ((rest.Length > 0) && (rest[0] == '.')) {
                int n = 1;

                // Collect the digits after '.' up to the first non-digit. For ".25+02:00", n
                // reaches 3 and Fraction becomes 25.
                while (n < rest.Length) {
                    if (Char.IsDigit(rest[n]) == false) break;
                    n++;
                }

                // A lone '.' with no digits passes an empty string. int.Parse rejects it, so
                // Fraction ends up null.
                date.Fraction = ImGearXMPInteger.Parse(rest.Substring(1, n - 1));

                rest = rest.Substring(n);
            }

            string timeZoneSign = null;
            if (rest.Length > 0) {
                if ((rest[0] == '-') || (rest[0] == '+')) {
                    // The sign text is prefixed to the hour digits so that int.Parse returns a
                    // negative offset for '-'.
                    if (rest[0] == '-') { timeZoneSign = StringTable.Get(77); } else { timeZoneSign = StringTable.Get(109); }
                    rest = rest.Substring(1);
                }
            }
            // Text after the seconds that starts with neither '.' nor a sign is ignored. The zone
            // also stays null when the text ends in 'Z'.
            if (timeZoneSign != null) {
                if (rest.Length > 0) {
                    // For "+02:00" this yields hour 2 and minute 0; for "-05:30" it yields hour -5
                    // and minute 30.
                    date.ZoneOffsetHour = ImGearXMPInteger.Parse(timeZoneSign + rest.Substring(0, 2));
                    rest = rest.Substring(Math.Min(3, rest.Length));
                }
                if (rest.Length > 0) {
                    date.ZoneOffsetMinute = ImGearXMPInteger.Parse(rest.Substring(0, 2));
                    rest = rest.Substring(Math.Min(2, rest.Length));
                }
            }

            return date;
        }


        /// <summary>
        /// Converts from a date object to a native Date object.
        /// Undefined time members are taken as zero, an undefined month or day as one.
        /// </summary>
        /// <returns>A new Date object converted from the ImGearXMPDate object.</returns>
        public DateTime GetDateTime() {
            // Fraction and both zone offsets are not used, so the result is built without them.
            DateTime x = new DateTime((Year != null ? Year.Value : 0), (Month != null ? Month.Value : 1), (Day != null ? Day.Value : 1),
                (Hour != null ? Hour.Value : 0), (Minute != null ? Minute.Value : 0), (Second != null ? Second.Value : 0));

            return x;
        }

        /// <summary>
        /// Converts from a date object to a string that conforms to the XMP standard.
        /// </summary>
        public override string ToString() {
            string a = null;

            // Each member is written only when every larger member is present. A Day without a
            // Month is dropped, and a null Year makes the result null.
            if (Year != null) {
                a = string.Format(StringTable.Get(60), Year.Value);

                if (Month != null) {
                    a += StringTable.Get(77) + string.Format(StringTable.Get(80), Month.Value);
                    if (Day != null) {
                        a += StringTable.Get(77) + string.Format(StringTable.Get(80), Day.Value);
                        if (Hour != null) {
                            a += StringTable.Get(93) + string.Format(StringTable.Get(80), Hour.Value);
                            if (Minute != null) {
                                a += StringTable.Get(96) + string.Format(StringTable.Get(80), Minute.Value);
                                if (Second != null) {
                                    a += StringTable.Get(96) + string.Format(StringTable.Get(80), Second.Value);
                                    if (Fraction != null) {
                                        a += StringTable.Get(99) + string.Format(StringTable.Get(102), Fraction.Value);
                                    }
                                    // The zone is written only when Second is present, and it may
                                    // follow the fraction.
                                    if (ZoneOffsetHour != null) {
                                        string sign = (ZoneOffsetHour.Value < 0) ? StringTable.Get(77) : StringTable.Get(109);
                                        a += sign + string.Format(StringTable.Get(80), Math.Abs(ZoneOffsetHour.Value));
                                        if (ZoneOffsetMinute != null) {
                                            a += StringTable.Get(96) + string.Format(StringTable.Get(80), ZoneOffsetMinute.Value);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return a;
        }

        #endregion

        private ImGearXMPInteger m_Year, m_Month, m_Day, m_Hour, m_Minute, m_Second, m_Fraction, m_ZoneOffsetHour, m_ZoneOffsetMinute;
    }
}
