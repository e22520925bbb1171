/*
 * Models several EXIF-namespace XMP structures as classes whose parts are nullable XMP value
 * objects behind plain get/set properties, plus a GPS coordinate value type. Each structure class
 * converts between its fields and flat arrays of name/value pairs.
 * DecodeXMP(ImGearNameValuePair[]) reads a pair array into the fields by exact name. XMPArray
 * writes the non-null fields back out as pairs, or returns null if none is set. The internal
 * pair-array constructors pass their array to the base constructor, while the parameterless ones
 * set no fields themselves; no state is shared between instances, and nothing checks that the
 * parts of a structure agree with each other.
 */
namespace ImageGear.Formats.XMP.EXIF
{
    using System.Collections.Generic;
    using ImageGear.Core;
    using ImageGear.Formats.EXIF;
    using ImageGear.Formats.XMP;

    /// <summary>
    /// Groups a column count, a row count, a sequence of name strings and a sequence of rational
    /// values under the EXIF namespace. The four parts are stored and converted independently, and
    /// nothing here checks that Names or Values hold Columns times Rows entries.
    /// </summary>
    public class ImGearXMPOECFSFR : ImGearXMPStructure
    {
        /// <summary>
        /// The new modifier hides the base class's URL member, so a lookup through this type gets
        /// the EXIF namespace URL; every structure class in this file declares the same URL and
        /// Name pair.
        /// </summary>
        internal new const string URL = "http://ns.adobe.com/exif/1.0/";
        /// <summary>
        /// Namespace prefix paired with URL; a caller can fall back to it when no prefix is
        /// registered for the URL, as the IPTC metadata class does with its contact structure's
        /// Name.
        /// </summary>
        internal new const string Name = "exif";

        #region Variables
        /// <summary>
        /// Each field stays null until it is set or decoded, and XMPArray treats null as absent and
        /// writes no pair for it.
        /// </summary>
        private ImGearXMPInteger columns;
        private ImGearXMPInteger rows;
        private ImGearXMPSeq<ImGearXMPString> names;
        private ImGearXMPSeq<ImGearXMPRational> values;
        #endregion // Variables

        #region Construction
        /// <summary>
        /// Initializes a new instance of the ImGearXMPOECFSFR class.
        /// </summary>
        public ImGearXMPOECFSFR() { }

        /// <summary>
        /// Passes the pairs, keyed by member name, to the base constructor; the parameterless
        /// constructor above does no work of its own.
        /// </summary>
        internal ImGearXMPOECFSFR(ImGearNameValuePair[] nameValuePairs)
            : base(nameValuePairs) { }
        #endregion // Construction

        #region Properties
        /// <summary>
        /// Gets/sets the number of columns.
        /// </summary>
        public ImGearXMPInteger Columns
        {
            get { return columns; }
            set { columns = value; }
        }
        /// <summary>
        /// Gets/sets the number of rows.
        /// </summary>
        public ImGearXMPInteger Rows
        {
            get { return rows; }
            set { rows = value; }
        }
        /// <summary>
        /// Gets/sets the names.
        /// </summary>
        public ImGearXMPSeq<ImGearXMPString> Names
        {
            get { return names; }
            set { names = value; }
        }
        /// <summary>
        /// Gets/sets the values.
        /// </summary>
        public ImGearXMPSeq<ImGearXMPRational> Values
        {
            get { return values; }
            set { values = value; }
        }
        #endregion // Properties

        #region Internal

        internal override void DecodeXMP(string xmpData)
        {
            return;
        }

        internal override void DecodeXMP(ImGearNameValuePair[] nameValuePairs)
        {
            // Walks the pairs in order and matches each Name exactly and case-sensitively: unknown
            // names are skipped, a repeated name overwrites the earlier result, and fields whose
            // names are absent keep whatever they held. For example, pairs Columns=2, Rows=3,
            // Columns=4 leave columns parsed from "4" and rows from "3". A null array throws
            // NullReferenceException at the Length read.
            for (int i = 0; i < nameValuePairs.Length; i++)
                switch (nameValuePairs[i].Name)
                {
                    case "Columns": columns = ImGearXMPInteger.ParseXMP(nameValuePairs[i].Value); break;
                    case "Rows": rows = ImGearXMPInteger.ParseXMP(nameValuePairs[i].Value); break;
                    case "Names": names = ImGearXMPSeq<ImGearXMPString>.ParseXMP(nameValuePairs[i].Value); break;
                    case "Values": values = ImGearXMPSeq<ImGearXMPRational>.ParseXMP(nameValuePairs[i].Value); break;
                }
        }

        internal override ImGearNameValuePair[] XMPArray()
        {
            // Pairs are emitted in the fixed order Columns, Rows, Names, Values, skipping null
            // fields. Scalars write their Value's string form, while sequences write the sequence
            // object's own string form. With only columns and values set, the result has two
            // pairs, Columns then Values.
            List<ImGearNameValuePair> nvp = new List<ImGearNameValuePair>();
            if (columns != null)
                nvp.Add(new ImGearNameValuePair("Columns", columns.Value.ToString()));
            if (rows != null)
                nvp.Add(new ImGearNameValuePair("Rows", rows.Value.ToString()));
            if (names != null)
                nvp.Add(new ImGearNameValuePair("Names", names.ToString()));
            if (values != null)
                nvp.Add(new ImGearNameValuePair("Values", values.ToString()));

            // An all-null structure yields null, not an empty array, so callers must test for null
            // before using the result.
            return (nvp.Count > 0) ? nvp.ToArray() : null;
        }
        #endregion // Internal
    }

    /// <summary>
    /// Records flash status as three booleans and two enum-wrapped values. It follows the same
    /// decode and encode pattern as the class above, keyed by Fired, Return, Mode, Function and
    /// RedEyeMode.
    /// </summary>
    public class ImGearXMPFlash : ImGearXMPStructure
    {
        internal new const string URL = "http://ns.adobe.com/exif/1.0/";
        internal new const string Name = "exif";

        #region Content
        ImGearXMPBoolean fired;
        /// <summary>
        /// return is a C# keyword and can't name a field; the property and the pair key both use
        /// Return.
        /// </summary>
        ImGearXMPEnum<ImGearEXIFFlashReturn> retrn;
        ImGearXMPEnum<ImGearEXIFFlashMode> mode;
        ImGearXMPBoolean function;
        ImGearXMPBoolean redEyeMode;
        #endregion // Content

        #region Construction
        /// <summary>
        /// Initializes a new instance of the ImGearXMPFlash class.
        /// </summary>
        public ImGearXMPFlash() { }

        internal ImGearXMPFlash(ImGearNameValuePair[] nameValuePairs)
            : base(nameValuePairs) { }
        #endregion // Construction

        #region Properties
        /// <summary>
        /// Gets/sets whether the flash fired.
        /// </summary>
        public ImGearXMPBoolean Fired
        {
            get { return fired; }
            set { fired = value; }
        }

        /// <summary>
        /// Gets/sets the strobe return status.
        /// </summary>
        public ImGearXMPEnum<ImGearEXIFFlashReturn> Return
        {
            get { return retrn; }
            set { retrn = value; }
        }

        /// <summary>
        /// Gets/sets the flash mode.
        /// </summary>
        public ImGearXMPEnum<ImGearEXIFFlashMode> Mode
        {
            get { return mode; }
            set { mode = value; }
        }

        /// <summary>
        /// Gets/sets whether the flash function is present.
        /// </summary>
        public ImGearXMPBoolean Function
        {
            get { return function; }
            set { function = value; }
        }

        /// <summary>
        /// Gets/sets whether red-eye reduction is used.
        /// </summary>
        public ImGearXMPBoolean RedEyeMode
        {
            get { return redEyeMode; }
            set { redEyeMode = value; }
        }
        #endregion // Properties

        #region Internal

        internal override void DecodeXMP(string xmpData)
        {
            return;
        }

        internal override void DecodeXMP(ImGearNameValuePair[] nameValuePairs)
        {
            // Pair names must match the property names exactly; for example, a pair named Return
            // fills retrn, while one named retrn is ignored.
            for (int i = 0; i < nameValuePairs.Length; i++)
                switch (nameValuePairs[i].Name)
                {
                    case "Fired": fired = ImGearXMPBoolean.ParseXMP(nameValuePairs[i].Value); break;
                    case "Return": retrn = ImGearXMPEnum<ImGearEXIFFlashReturn>.ParseXMP(nameValuePairs[i].Value); break;
                    case "Mode": mode = ImGearXMPEnum<ImGearEXIFFlashMode>.ParseXMP(nameValuePairs[i].Value); break;
                    case "Function": function = ImGearXMPBoolean.ParseXMP(nameValuePairs[i].Value); break;
                    case "RedEyeMode": redEyeMode = ImGearXMPBoolean.ParseXMP(nameValuePairs[i].Value); break;
                }
        }

        internal override ImGearNameValuePair[] XMPArray()
        {
            // Five optional parts give at most five pairs, in declaration order; each boolean and
            // enum part is written through its Value's ToString.
            List<ImGearNameValuePair> nvp = new List<ImGearNameValuePair>();
            if (fired != null)
                nvp.Add(new ImGearNameValuePair("Fired", fired.Value.ToString()));
            if (retrn != null)
                nvp.Add(new ImGearNameValuePair("Return", retrn.Value.ToString()));
            if (mode != null)
                nvp.Add(new ImGearNameValuePair("Mode", mode.Value.ToString()));
            if (function != null)
                nvp.Add(new ImGearNameValuePair("Function", function.Value.ToString()));
            if (redEyeMode != null)
                nvp.Add(new ImGearNameValuePair("RedEyeMode", redEyeMode.Value.ToString()));

            return (nvp.Count > 0) ? nvp.ToArray() : null;
        }
        #endregion // Internal
    }

    /// <summary>
    /// Holds a pattern as a column count, a row count and a flat sequence of integers. The sequence
    /// is stored as given and is not split into rows here.
    /// </summary>
    public class ImGearXMPCFAPattern : ImGearXMPStructure
    {
        internal new const string URL = "http://ns.adobe.com/exif/1.0/";
        internal new const string Name = "exif";

        #region Content
        ImGearXMPInteger columns;
        ImGearXMPInteger rows;
        ImGearXMPSeq<ImGearXMPInteger> values;
        #endregion // Content

        #region Construction
        /// <summary>
        /// Initializes a new instance of the ImGearXMPCFAPattern class.
        /// </summary>
        public ImGearXMPCFAPattern() { }

        internal ImGearXMPCFAPattern(ImGearNameValuePair[] nameValuePairs)
            : base(nameValuePairs) { }
        #endregion // Construction

        #region Properties
        /// <summary>
        /// Gets/sets the number of columns.
        /// </summary>
        public ImGearXMPInteger Columns
        {
            get { return columns; }
            set { columns = value; }
        }
        /// <summary>
        /// Gets/sets the number of rows.
        /// </summary>
        public ImGearXMPInteger Rows
        {
            get { return rows; }
            set { rows = value; }
        }
        /// <summary>
        /// Gets/sets the values.
        /// </summary>
        public ImGearXMPSeq<ImGearXMPInteger> Values
        {
            get { return values; }
            set { values = value; }
        }
        #endregion // Properties

        #region Internal

        internal override void DecodeXMP(string xmpData)
        {
            return;
        }

        internal override void DecodeXMP(ImGearNameValuePair[] nameValuePairs)
        {
            // Recognises only Columns, Rows and Values; any other pair, including Names, is
            // ignored.
            for (int i = 0; i < nameValuePairs.Length; i++)
                switch (nameValuePairs[i].Name)
                {
                    case "Columns": columns = ImGearXMPInteger.ParseXMP(nameValuePairs[i].Value); break;
                    case "Rows": rows = ImGearXMPInteger.ParseXMP(nameValuePairs[i].Value); break;
                    case "Values": values = ImGearXMPSeq<ImGearXMPInteger>.ParseXMP(nameValuePairs[i].Value); break;
                }
        }

        internal override ImGearNameValuePair[] XMPArray()
        {
            // Output order is Columns, Rows, Values, with null parts omitted; null is returned
            // when all three are null.
            List<ImGearNameValuePair> nvp = new List<ImGearNameValuePair>();
            if (columns != null)
                nvp.Add(new ImGearNameValuePair("Columns", columns.Value.ToString()));
            if (rows != null)
                nvp.Add(new ImGearNameValuePair("Rows", rows.ToString()));
            if (values != null)
                nvp.Add(new ImGearNameValuePair("Values", values.ToString()));

            return (nvp.Count > 0) ? nvp.ToArray() : null;
        }
        #endregion // Internal
    }

    /// <summary>
    /// Same layout as the pattern class above, but the sequence holds strings and is exposed and
    /// keyed as Settings.
    /// </summary>
    public class ImGearXMPDeviceSettings : ImGearXMPStructure
    {
        internal new const string URL = "http://ns.adobe.com/exif/1.0/";
        internal new const string Name = "exif";

        #region Content
        ImGearXMPInteger columns;
        ImGearXMPInteger rows;
        ImGearXMPSeq<ImGearXMPString> settings;
        #endregion // Content

        #region Construction
        /// <summary>
        /// Initializes a new instance of the ImGearXMPDeviceSettings class.
        /// </summary>
        public ImGearXMPDeviceSettings() { }

        internal ImGearXMPDeviceSettings(ImGearNameValuePair[] nameValuePairs)
            : base(nameValuePairs) { }
        #endregion // Construction

        #region Properties
        /// <summary>
        /// Gets/sets the number of columns.
        /// </summary>
        public ImGearXMPInteger Columns
        {
            get { return columns; }
            set { columns = value; }
        }
        /// <summary>
        /// Gets/sets the number of rows.
        /// </summary>
        public ImGearXMPInteger Rows
        {
            get { return rows; }
            set { rows = value; }
        }
        /// <summary>
        /// Gets/sets the settings.
        /// </summary>
        public ImGearXMPSeq<ImGearXMPString> Settings
        {
            get { return settings; }
            set { settings = value; }
        }
        #endregion // Properties

        #region Internal

        internal override void DecodeXMP(string xmpData)
        {
            return;
        }

        internal override void DecodeXMP(ImGearNameValuePair[] nameValuePairs)
        {
            // Columns and Rows are parsed as integers and Settings as a string sequence; unmatched
            // names leave the fields unchanged.
            for (int i = 0; i < nameValuePairs.Length; i++)
                switch (nameValuePairs[i].Name)
                {
                    case "Columns": columns = ImGearXMPInteger.ParseXMP(nameValuePairs[i].Value); break;
                    case "Rows": rows = ImGearXMPInteger.ParseXMP(nameValuePairs[i].Value); break;
                    case "Settings": settings = ImGearXMPSeq<ImGearXMPString>.ParseXMP(nameValuePairs[i].Value); break;
                }
        }

        internal override ImGearNameValuePair[] XMPArray()
        {
            // Returns null rather than an empty array when none of the three parts is set.
            List<ImGearNameValuePair> nvp = new List<ImGearNameValuePair>();
            if (columns != null)
                nvp.Add(new ImGearNameValuePair("Columns", columns.Value.ToString()));
            if (rows != null)
                nvp.Add(new ImGearNameValuePair("Rows", rows.Value.ToString()));
            if (settings != null)
                nvp.Add(new ImGearNameValuePair("Settings", settings.ToString()));

            return (nvp.Count > 0) ? nvp.ToArray() : null;
        }
        #endregion // Internal
    }

    /// <summary>
    /// Unlike the classes above, this derives from ImGearXMPValue rather than ImGearXMPStructure
    /// and has no pair-array decode or XMPArray. Its parts are read and written through the
    /// properties below.
    /// </summary>
    public class ImGearXMPGPSCoordinate : ImGearXMPValue
    {
        #region Content
        ImGearXMPInteger degree;
        ImGearXMPInteger minute;
        ImGearXMPInteger second;
        /// <summary>
        /// Kept alongside second; the four-argument constructor leaves it null, so a coordinate
        /// built that way carries whole seconds and no minute fraction.
        /// </summary>
        ImGearXMPInteger minuteFraction;
        ImGearXMPEnum<ImGearXMPGPSDirection> direction;
        #endregion // Content

        #region Construction
        /// <summary>
        /// Initializes a new instance of the ImGearXMPGPSCoordinate class.
        /// </summary>
        public ImGearXMPGPSCoordinate() { }

        /// <summary>
        /// Wraps each int in a new XMP value object without any range check, so minute=75, for
        /// example, is stored as given.
        /// </summary>
        public ImGearXMPGPSCoordinate(int degree, int minute, int second, ImGearXMPGPSDirection direction)
        {
            this.degree = new ImGearXMPInteger(degree);
            this.minute = new ImGearXMPInteger(minute);
            this.second = new ImGearXMPInteger(second);
            this.minuteFraction = null;
            this.direction = new ImGearXMPEnum<ImGearXMPGPSDirection>(direction);
        }
        #endregion // Construction

        #region Properties
        /// <summary>
        /// Gets/sets the degrees.
        /// </summary>
        public ImGearXMPInteger Degree
        {
            get { return degree; }
            set { degree = value; }
        }
        /// <summary>
        /// Gets/sets the minutes.
        /// </summary>
        public ImGearXMPInteger Minute
        {
            get { return minute; }
            set { minute = value; }
        }
        /// <summary>
        /// Gets/sets the seconds.
        /// </summary>
        public ImGearXMPInteger Second
        {
            get { return second; }
            set { second = value; }
        }
        /// <summary>
        /// Gets/sets the fractional minutes.
        /// </summary>
        public ImGearXMPInteger MinuteFraction
        {
            get { return minuteFraction; }
            set { minuteFraction = value; }
        }
        /// <summary>
        /// Gets/sets the direction.
        /// </summary>
        public ImGearXMPEnum<ImGearXMPGPSDirection> Direction
        {
            get { return direction; }
            set { direction = value; }
        }
        #endregion // Properties

        #region Internal

        internal override void DecodeXMP(string xmpData) { return; }

        #endregion // Internal
    }
}
