/*
 * Maps three XMP structures, a colorant, a set of dimensions and a font, between typed optional
 * properties and flat arrays of XmpDescriptor name and value pairs. SetValue(XmpDescriptor[])
 * walks the array and stores each value whose name equals a string read from StringTable.
 * GetDescriptors emits one pair per non-null property in a fixed order, using the same table
 * offset for a member's name in both directions. StringTable loads an embedded resource into a
 * shared byte array in its static constructor, and Get decodes a length-prefixed UTF-16 string at
 * a given byte offset. Real members are written with the invariant culture, while the other
 * members use ToString() with no culture argument.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;

using ImageGear.Core;
using ImageGear.Formats;
using A;

namespace ImageGear.Formats.XMP {
    /// <summary>
    /// Holds thirteen optional members: SwatchName, Mode and Type as strings, Cyan, Magenta,
    /// Yellow, Black and L as reals, and Red, Green, Blue, A and B as integers.
    /// </summary>
    public class ImGearXMPColorant : ImGearXMPStructure {

        ///<exclude/>
        internal const string XapGNamespace = "http://ns.adobe.com/xap/1.0/g/";
        internal const string Colorant = "xapG";

        //////////////////////////////////////////////////

        public ImGearXMPColorant() {
        }

        //////////////////////////////////////////////////

        internal ImGearXMPColorant(XmpDescriptor[] descriptors) : base(descriptors) {
        }

        #region Properties

        /// <summary>
        /// As with every property of the three structures, the setter stores the reference as given
        /// with no range check, and assigning null removes the member from the next GetDescriptors
        /// result.
        /// </summary>
        public ImGearXMPString SwatchName {
            get {
                return m_SwatchName;
            }
            set {
                m_SwatchName = value;
            }
        }

        public ImGearXMPString Mode {
            get {
                return m_Mode;
            }
            set {
                m_Mode = value;
            }
        }

        public ImGearXMPString Type {
            get {
                return m_Type;
            }
            set {
                m_Type = value;
            }
        }

        /// <summary>
        /// Cyan, Magenta, Yellow and Black are ImGearXMPReal values, read through
        /// ImGearXMPReal.Parse and written with the invariant culture.
        /// </summary>
        public ImGearXMPReal Cyan {
            get {
                return m_Cyan;
            }
            set {
                m_Cyan = value;
            }
        }

        public ImGearXMPReal Magenta {
            get {
                return m_Magenta;
            }
            set {
                m_Magenta = value;
            }
        }

        public ImGearXMPReal Yellow {
            get {
                return m_Yellow;
            }
            set {
                m_Yellow = value;
            }
        }

        public ImGearXMPReal Black {
            get {
                return m_Black;
            }
            set {
                m_Black = value;
            }
        }

        /// <summary>
        /// The integer members round-trip through int ToString() on write and int.Parse on read.
        /// </summary>
        public ImGearXMPInteger Red {
            get {
                return m_Red;
            }
            set {
                m_Red = value;
            }
        }

        public ImGearXMPInteger Green {
            get {
                return m_Green;
            }
            set {
                m_Green = value;
            }
        }

        public ImGearXMPInteger Blue {
            get {
                return m_Blue;
            }
            set {
                m_Blue = value;
            }
        }

        /// <summary>
        /// L is a real, unlike A and B below, which are integers; changing one of these types means
        /// changing both its Parse call in SetValue and its ToString call in GetDescriptors.
        /// </summary>
        public ImGearXMPReal L {
            get {
                return m_L;
            }
            set {
                m_L = value;
            }
        }

        public ImGearXMPInteger A {
            get {
                return m_A;
            }
            set {
                m_A = value;
            }
        }

        public ImGearXMPInteger B {
            get {
                return m_B;
            }
            set {
                m_B = value;
            }
        }

        #endregion

        #region Portable interface

        /// <summary>
        /// Text input is ignored and leaves every member unchanged; this structure is filled only
        /// from descriptors.
        /// </summary>
        internal override void SetValue(string text) {
        }


        internal override void SetValue(XmpDescriptor[] descriptors) {
            // Descriptors match by local path name. Unknown names are skipped, and a repeated name
            // keeps its last value.
            for (int i = 0; i < descriptors.Length; i++) {
                // Compared with ==, which is ordinal and case-sensitive, so a name that differs
                // only in letter case falls through every branch.
                string name = descriptors[i].localPathchunk;

                // Each branch uses the same StringTable offset that GetDescriptors uses for that
                // member, so descriptors written by this class are read back into the same fields.
                if (name == StringTable.Get(112)) {
                    // A value that fails to parse leaves the property null rather than throwing.
                    // ImGearXMPString only does this for null.
                    m_SwatchName = ImGearXMPString.Parse(descriptors[i].value);
                } else if (name == StringTable.Get(133)) {
                    m_Mode = ImGearXMPString.Parse(descriptors[i].value);
                } else if (name == StringTable.Get(142)) {
                    m_Type = ImGearXMPString.Parse(descriptors[i].value);
                } else if (name == StringTable.Get(151)) {
                    m_Cyan = ImGearXMPReal.Parse(descriptors[i].value);
                } else if (name == StringTable.Get(160)) {
                    m_Magenta = ImGearXMPReal.Parse(descriptors[i].value);
                } else if (name == StringTable.Get(175)) {
                    m_Yellow = ImGearXMPReal.Parse(descriptors[i].value);
                } else if (name == StringTable.Get(188)) {
                    m_Black = ImGearXMPReal.Parse(descriptors[i].value);
                } else if (name == StringTable.Get(199)) {
                    // For Red, Green, Blue, A and B, text that is not an integer gives null, but a
                    // number outside the int range throws OverflowException and ends the loop with
                    // earlier fields already updated and later descriptors unread.
                    m_Red = ImGearXMPInteger.Parse(descriptors[i].value);
                } else if (name == StringTable.Get(206)) {
                    m_Green = ImGearXMPInteger.Parse(descriptors[i].value);
                } else if (name == StringTable.Get(217)) {
                    m_Blue = ImGearXMPInteger.Parse(descriptors[i].value);
                } else if (name == StringTable.Get(226)) {
                    m_L = ImGearXMPReal.Parse(descriptors[i].value);
                } else if (name == StringTable.Get(229)) {
                    m_A = ImGearXMPInteger.Parse(descriptors[i].value);
                } else if (name == StringTable.Get(232)) {
                    m_B = ImGearXMPInteger.Parse(descriptors[i].value);
                }
            }
        }

        /// <exclude/>
        internal override XmpDescriptor[] GetDescriptors() {
            // Descriptors follow the fixed property order, and only non-null properties are
            // written.
            List<XmpDescriptor> list = new List<XmpDescriptor>();

            // The wrapped string must be non-null, since Value.ToString() is called on it, and the
            // parameterless ImGearXMPString constructor leaves it null.
            if (m_SwatchName != null)
                list.Add(new XmpDescriptor(StringTable.Get(112), m_SwatchName.Value.ToString()));

            if (m_Mode != null)
                list.Add(new XmpDescriptor(StringTable.Get(133), m_Mode.Value.ToString()));

            if (m_Type != null)
                list.Add(new XmpDescriptor(StringTable.Get(142), m_Type.Value.ToString()));

            // Formatting with the invariant culture keeps the descriptor text independent of the
            // current thread culture.
            if (m_Cyan != null)
                list.Add(new XmpDescriptor(StringTable.Get(151), m_Cyan.Value.ToString(CultureInfo.InvariantCulture)));

            if (m_Magenta != null)
                list.Add(new XmpDescriptor(StringTable.Get(160), m_Magenta.Value.ToString(CultureInfo.InvariantCulture)));

            if (m_Yellow != null)
                list.Add(new XmpDescriptor(StringTable.Get(175), m_Yellow.Value.ToString(CultureInfo.InvariantCulture)));

            if (m_Black != null)
                list.Add(new XmpDescriptor(StringTable.Get(188), m_Black.Value.ToString(CultureInfo.InvariantCulture)));

            // Integers use ToString() with no provider, the form that int.Parse reads back in
            // SetValue.
            if (m_Red != null)
                list.Add(new XmpDescriptor(StringTable.Get(199), m_Red.Value.ToString()));

            if (m_Green != null)
                list.Add(new XmpDescriptor(StringTable.Get(206), m_Green.Value.ToString()));

            if (m_Blue != null)
                list.Add(new XmpDescriptor(StringTable.Get(217), m_Blue.Value.ToString()));

            if (m_L != null)
                list.Add(new XmpDescriptor(StringTable.Get(226), m_L.Value.ToString(CultureInfo.InvariantCulture)));

            if (m_A != null)
                list.Add(new XmpDescriptor(StringTable.Get(229), m_A.Value.ToString()));

            if (m_B != null)
                list.Add(new XmpDescriptor(StringTable.Get(232), m_B.Value.ToString()));

            // With no properties set, null is returned instead of an empty array.
            if (list.Count > 0)
                return list.ToArray();

            return null;
        }

        #endregion

        /// <summary>
        /// Each field is a separate nullable wrapper; declaration order plays no part in descriptor
        /// order, which GetDescriptors fixes.
        /// </summary>
        ImGearXMPString m_SwatchName;
        ImGearXMPString m_Mode;
        ImGearXMPString m_Type;
        ImGearXMPReal m_Cyan, m_Magenta, m_Yellow, m_Black;
        ImGearXMPInteger m_Red, m_Green, m_Blue;
        ImGearXMPReal m_L;
        ImGearXMPInteger m_A, m_B;
    }

    /// <summary>
    /// Holds Width and Height as reals and Unit as a string, read and written under the same rules
    /// as the colorant.
    /// </summary>
    public class ImGearXMPDimensions : ImGearXMPStructure {

        ///<exclude/>
        internal const string DimensionsNamespace = "http://ns.adobe.com/xap/1.0/sType/Dimensions#";
        internal const string Dimensions = "stDim";

        //////////////////////////////////////////////////

        public ImGearXMPDimensions() {
        }

        //////////////////////////////////////////////////

        internal ImGearXMPDimensions(XmpDescriptor[] descriptors) : base(descriptors) {
        }

        #region Properties

        /// <summary>
        /// Width and Height accept any ImGearXMPReal or null; no sign or range check is made here.
        /// </summary>
        public ImGearXMPReal Width {
            get {
                return m_Width;
            }
            set {
                m_Width = value;
            }
        }

        public ImGearXMPReal Height {
            get {
                return m_Height;
            }
            set {
                m_Height = value;
            }
        }

        public ImGearXMPString Unit {
            get {
                return m_Unit;
            }
            set {
                m_Unit = value;
            }
        }

        #endregion

        #region Portable interface

        /// <summary>
        /// Ignores the text; only the descriptor overload fills the members.
        /// </summary>
        internal override void SetValue(string text) {
        }


        internal override void SetValue(XmpDescriptor[] descriptors) {
            // Same matching rules as the colorant: names not known here are ignored, and the last
            // duplicate wins.
            for (int i = 0; i < descriptors.Length; i++) {
                // Uses the same ordinal, case-sensitive match as the colorant, with only three
                // names recognised.
                string name = descriptors[i].localPathchunk;

                // Offsets 235, 238 and 241 are shared with GetDescriptors below, which keeps the
                // names identical in both directions.
                if (name == StringTable.Get(235)) {
                    m_Width = ImGearXMPReal.Parse(descriptors[i].value);
                } else if (name == StringTable.Get(238)) {
                    m_Height = ImGearXMPReal.Parse(descriptors[i].value);
                } else if (name == StringTable.Get(241)) {
                    m_Unit = ImGearXMPString.Parse(descriptors[i].value);
                }
            }
        }

        /// <exclude/>
        internal override XmpDescriptor[] GetDescriptors() {
            // Filled in the order Width, Height, Unit, whatever order the descriptors arrived in
            // when the fields were set.
            List<XmpDescriptor> list = new List<XmpDescriptor>();

            if (m_Width != null)
                list.Add(new XmpDescriptor(StringTable.Get(235), m_Width.Value.ToString(CultureInfo.InvariantCulture)));

            if (m_Height != null)
                list.Add(new XmpDescriptor(StringTable.Get(238), m_Height.Value.ToString(CultureInfo.InvariantCulture)));

            // Unit's wrapped string must be non-null, because Value.ToString() is called on it.
            if (m_Unit != null)
                list.Add(new XmpDescriptor(StringTable.Get(241), m_Unit.Value.ToString()));

            // An empty structure produces null rather than a zero-length array.
            if (list.Count > 0)
                return list.ToArray();
            
            return null;
        }

        #endregion

        ImGearXMPReal m_Width, m_Height;
        ImGearXMPString m_Unit;
    }
}

namespace A {

    /// <exclude/>
    internal class StringTable {
        /// <summary>
        /// Shared by every Get call and assigned only in the static constructor, which the runtime
        /// runs before the first access to the class.
        /// </summary>
        internal static readonly byte[] data;
        static StringTable() {
            if (data == null) {
                string name = "SW1hZ2VHZWFyMjQuRm9ybWF0cy5TaW1wbGlmaWVkTWV0YWRhdGFJbWFnZUdlYXIyNC5Gb3Jt"
                    + "YXRzLlNpbXBsaWZpZWRNZXRhZGF0YQ==";
                // The resource name is stored as base64 and decoded to UTF-8 text before lookup.
                byte[] bytes = Convert.FromBase64String(name);
                name = Encoding.UTF8.GetString(bytes, 0, bytes.Length);
                // The resource is looked up in the assembly that contains this code;
                // GetManifestResourceStream returns null when no resource has that name.
                Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(name);
                // The whole resource is read into memory once, and every later Get indexes into
                // this array.
                data = StreamHelper.ReadAllBytes(stream);
            }
        }

        /// <summary>
        /// Reads a length-prefixed UTF-16 string from the resource data, starting at a byte offset.
        /// </summary>
        internal static string Get(int offset) {
            // Decoded from a prefix of one, two or four bytes whose top bits pick the size; offset
            // must point at the start of a prefix, or the bytes are read wrongly.
            int length;            

            // get the string length
            if ((StringTable.data[offset] & 0x80) == 0) {
                // With the top bit clear, this byte alone is the length, 0 to 127. For example,
                // 0x0A gives 10 bytes, which is five characters.
                length = (int)StringTable.data[offset];
                offset += 1;
            }
            else {
                // Bit 0x40 separates the two-byte form, with the bit clear, from the four-byte
                // form, with the bit set.
                if ((StringTable.data[offset] & 0x40) == 0) {
                    // The prefix 10 gives a two-byte, 14-bit length. For example, 0x81 0x02 gives
                    // length 0x102 = 258.
                    length = ((StringTable.data[offset] & ~0x80) << 8);
                    // The second byte supplies the low eight bits, so the length is stored most
                    // significant byte first.
                    length += (int)StringTable.data[offset + 1];
                    offset += 2;
                }
                else {
                    // The prefix 11 gives a four-byte, 30-bit length.
                    length = ((StringTable.data[offset] & ~(0x80 | 0x40)) << 24);
                    // The next three bytes follow, most significant first. For example, 0xC0 0x00
                    // 0x01 0x00 gives 256.
                    length += ((int)StringTable.data[offset + 1]) << 16;
                    length += ((int)StringTable.data[offset + 2]) << 8;
                    length += (int)StringTable.data[offset + 3];
                    // After any of the three forms, offset points at the first byte of the
                    // character data.
                    offset += 4;
                }
            }

            // get the string value
            if (length < 1) return string.Empty;

            // The length counts bytes, so a string of n characters has a length of 2n.
            string ret = Encoding.Unicode.GetString(StringTable.data, offset, length);

            // Interning makes repeated lookups of the same offset return one shared instance,
            // though each call still decodes the bytes first.
            return string.Intern(ret);
        }

    }

}

namespace ImageGear.Formats.XMP {

    /// <summary>
    /// Holds FontName, FontFamily, FontFace, FontType, VersionString and FontFileName as strings,
    /// Composite as a boolean and ChildFontFiles as a sequence of strings, all optional.
    /// </summary>
    public class ImGearXMPFont : ImGearXMPStructure {

        ///<exclude/>
        internal const string FontNamespace = "http://ns.adobe.com/xap/1.0/sType/Font#";
        internal const string Font = "stFnt";

        //////////////////////////////////////////////////

        public ImGearXMPFont() {
        }

        //////////////////////////////////////////////////

        internal ImGearXMPFont(XmpDescriptor[] descriptors) : base(descriptors) {
        }

        #region Properties

        public ImGearXMPString FontName {
            get {
                return m_FontName;
            }
            set {
                m_FontName = value;
            }
        }

        public ImGearXMPString FontFamily {
            get {
                return m_FontFamily;
            }
            set {
                m_FontFamily = value;
            }
        }

        public ImGearXMPString FontFace {
            get {
                return m_FontFace;
            }
            set {
                m_FontFace = value;
            }
        }

        public ImGearXMPString FontType {
            get {
                return m_FontType;
            }
            set {
                m_FontType = value;
            }
        }

        public ImGearXMPString VersionString {
            get {
                return m_VersionString;
            }
            set {
                m_VersionString = value;
            }
        }

        public ImGearXMPBoolean Composite {
            get {
                return m_Composite;
            }
            set {
                m_Composite = value;
            }
        }

        public ImGearXMPString FontFileName {
            get {
                return m_FontFileName;
            }
            set {
                m_FontFileName = value;
            }
        }

        /// <summary>
        /// ChildFontFiles travels as a single descriptor holding the whole sequence as text, not as
        /// one descriptor per element.
        /// </summary>
        public ImGearXMPSeq<ImGearXMPString> ChildFontFiles {
            get {
                return m_ChildFontFiles;
            }
            set {
                m_ChildFontFiles = value;
            }
        }

        #endregion

        #region Portable interface

        /// <summary>
        /// As in the other structures, text input is ignored.
        /// </summary>
        internal override void SetValue(string text) {
        }


        internal override void SetValue(XmpDescriptor[] descriptors) {
            for (int i = 0; i < descriptors.Length; i++) {
                string name = descriptors[i].localPathchunk;

                // Follows the same name-matching rules as the other two structures, and each
                // offset here is shared with GetDescriptors.
                if (name == StringTable.Get(250)) {
                    m_FontName = ImGearXMPString.Parse(descriptors[i].value);
                } else if (name == StringTable.Get(267)) {
                    m_FontFamily = ImGearXMPString.Parse(descriptors[i].value);
                } else if (name == StringTable.Get(288)) {
                    m_FontFace = ImGearXMPString.Parse(descriptors[i].value);
                } else if (name == StringTable.Get(305)) {
                    m_FontType = ImGearXMPString.Parse(descriptors[i].value);
                } else if (name == StringTable.Get(322)) {
                    m_VersionString = ImGearXMPString.Parse(descriptors[i].value);
                } else if (name == StringTable.Get(349)) {
                    // A value that Convert.ToBoolean rejects leaves Composite null.
                    m_Composite = ImGearXMPBoolean.Parse(descriptors[i].value);
                } else if (name == StringTable.Get(368)) {
                    m_FontFileName = ImGearXMPString.Parse(descriptors[i].value);
                } else if (name == StringTable.Get(393)) {
                    // The whole descriptor value is handed to ImGearXMPSeq<ImGearXMPString>.Parse,
                    // which builds the sequence from that single text.
                    m_ChildFontFiles = ImGearXMPSeq<ImGearXMPString>.Parse(descriptors[i].value);
                }
            }
        }

        /// <exclude/>
        internal override XmpDescriptor[] GetDescriptors() {
            // Output runs from FontName through ChildFontFiles, matching the property order.
            List<XmpDescriptor> list = new List<XmpDescriptor>();

            // String members need a non-null wrapped string, since Value.ToString() is called on
            // it.
            if (m_FontName != null)
                list.Add(new XmpDescriptor(StringTable.Get(250), m_FontName.Value.ToString()));

            if (m_FontFamily != null)
                list.Add(new XmpDescriptor(StringTable.Get(267), m_FontFamily.Value.ToString()));

            if (m_FontFace != null)
                list.Add(new XmpDescriptor(StringTable.Get(288), m_FontFace.Value.ToString()));

            if (m_FontType != null)
                list.Add(new XmpDescriptor(StringTable.Get(305), m_FontType.Value.ToString()));

            if (m_VersionString != null)
                list.Add(new XmpDescriptor(StringTable.Get(322), m_VersionString.Value.ToString()));

            // Written with bool.ToString(), giving "True" or "False", which Convert.ToBoolean
            // accepts when ImGearXMPBoolean.Parse reads it back.
            if (m_Composite != null)
                list.Add(new XmpDescriptor(StringTable.Get(349), m_Composite.Value.ToString()));

            if (m_FontFileName != null)
                list.Add(new XmpDescriptor(StringTable.Get(368), m_FontFileName.Value.ToString()));

            // Unlike the other members, the sequence itself is converted with ToString() rather
            // than through a Value, so its own ToString decides the text that SetValue later
            // parses.
            if (m_ChildFontFiles != null)
                list.Add(new XmpDescriptor(StringTable.Get(393), m_ChildFontFiles.ToString()));

            // No set members gives null, consistent with the other structures.
            if (list.Count > 0)
                return list.ToArray();

            return null;
        }

        #endregion

        /// <summary>
        /// One nullable wrapper per property; null means the member is absent and is skipped when
        /// writing.
        /// </summary>
        ImGearXMPString m_FontName;
        ImGearXMPString m_FontFamily;
        ImGearXMPString m_FontFace;
        ImGearXMPString m_FontType;
        ImGearXMPString m_VersionString;
        ImGearXMPBoolean m_Composite;
        ImGearXMPString m_FontFileName;
        ImGearXMPSeq<ImGearXMPString> m_ChildFontFiles;
    }
}
