/*
 * Holds three optional 32-bit integers, Row, Left and Right, as a protocol buffer message and
 * converts it to and from the wire format. A nested Builder owns one CellPosition and hands it out
 * on build. A read-only flag makes the next change copy the instance first, so a built message
 * does not change afterwards. Parsing runs through Builder.MergeFrom over a coded input stream,
 * which maps wire tags 8, 16 and 24 to the three fields; the static ParseFrom helpers wrap that
 * call with BuildParsed. WriteTo, SerializedSize, Equals and GetHashCode consider only fields
 * whose has-flag is set.
 */
namespace Layout {
    /// <summary>
    /// Each field is a has-flag plus a value; an unset field reads as 0 and is left out of output,
    /// equality and hashing.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    internal sealed class CellPosition : global::Google.ProtocolBuffers.GeneratedMessageLite<CellPosition, CellPosition.Builder> {
        /// <summary>
        /// Copy-on-write builder: result is the message being edited, and resultIsReadOnly says
        /// whether it may still be shared with a built message or the default instance.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode]
        internal sealed class Builder : global::Google.ProtocolBuffers.GeneratedBuilderLite<CellPosition, CellPosition.Builder> {
            /// <summary>
            /// Starts by sharing the default instance; nothing is allocated until the first change
            /// calls PrepareBuilder.
            /// </summary>
            public Builder() {
                this.result = CellPosition.DefaultInstance;
                this.resultIsReadOnly = true;
            }
        
            /// <summary>
            /// Shares cloneFrom without copying; the read-only flag makes the first change copy it,
            /// so this builder never modifies cloneFrom itself.
            /// </summary>
            internal Builder(CellPosition cloneFrom) {
                this.result = cloneFrom;
                this.resultIsReadOnly = true;
            }
        
            protected override CellPosition.Builder ThisBuilder {
                get {
                    return this;
                }
            }
        
            /// <summary>
            /// Copy-on-write step run before each change: if result may be shared, it is replaced
            /// by a fresh instance and the old values are merged in. For example, after SetRow(5)
            /// and BuildPartial, a later SetLeft(2) copies row 5 into a new instance, so the built
            /// message keeps only row 5. The flag is cleared before MergeFrom because MergeFrom
            /// calls back into PrepareBuilder, which would otherwise copy again without end.
            /// </summary>
            private CellPosition PrepareBuilder() {
                if(this.resultIsReadOnly) {
                    CellPosition e = this.result;
                    this.result = new CellPosition();
                    this.resultIsReadOnly = false;
                    MergeFrom(e);
                }
                return this.result;
            }
        
            public override bool IsInitialized {
                get {
                    return this.result.IsInitialized;
                }
            }
        
            /// <summary>
            /// The base library reaches the message being edited through here, so reading it also
            /// forces the copy.
            /// </summary>
            protected override CellPosition MessageBeingBuilt {
                get {
                    return this.PrepareBuilder();
                }
            }
        
            /// <summary>
            /// Drops back to the shared default instance instead of clearing fields in place, which
            /// could alter a message already handed out.
            /// </summary>
            public override CellPosition.Builder Clear() {
                this.result = CellPosition.DefaultInstance;
                this.resultIsReadOnly = true;
                return this;
            }
        
            /// <summary>
            /// A shareable result is passed to the new builder as is; a still-editable one is
            /// copied through MergeFrom so the two builders never edit the same instance.
            /// </summary>
            public override CellPosition.Builder Clone() {
                if(this.resultIsReadOnly) {
                    return new CellPosition.Builder(this.result);
                }
                else {
                    return new CellPosition.Builder().MergeFrom(this.result);
                }
            }
        
            public override CellPosition DefaultInstanceForType {
                get {
                    return CellPosition.DefaultInstance;
                }
            }
        
            /// <summary>
            /// Hands out result and marks it read-only, so later edits through this builder copy
            /// first; calling it twice with no change between returns the same instance.
            /// MakeReadOnly returns the instance unchanged, so the flag alone keeps the returned
            /// message from being edited.
            /// </summary>
            public override CellPosition BuildPartial() {
                if(this.resultIsReadOnly) {
                    return this.result;
                }
                this.resultIsReadOnly = true;
                return this.result.MakeReadOnly();
            }
        
            /// <summary>
            /// Routes a CellPosition to the typed overload; other message types go to the base
            /// implementation.
            /// </summary>
            public override CellPosition.Builder MergeFrom(global::Google.ProtocolBuffers.IMessageLite other) {
                if (other is CellPosition) {
                    MergeFrom((CellPosition) other);
                    return this;
                } else {
                    base.MergeFrom(other);
                    return this;
                }
            }
        
            /// <summary>
            /// Copies only the fields set in other, overwriting those values and leaving the rest
            /// of this builder as it is. The default instance has no fields set, so it returns
            /// before forcing a copy. PrepareBuilder is called for its copy step; its return value
            /// is not read.
            /// </summary>
            public override CellPosition.Builder MergeFrom(CellPosition other) {
                if (other == CellPosition.DefaultInstance) {
                    return this;
                }
                CellPosition c = this.PrepareBuilder();
                if (other.HasRow) {
                    this.Row = other.Row;
                }
                if (other.HasLeft) {
                    this.Left = other.Left;
                }
                if (other.HasRight) {
                    this.Right = other.Right;
                }
                return this;
            }
        
            /// <summary>
            /// Parses with no extensions registered.
            /// </summary>
            public override CellPosition.Builder MergeFrom(global::Google.ProtocolBuffers.ICodedInputStream input) {
                return MergeFrom(input, global::Google.ProtocolBuffers.ExtensionRegistry.Empty);
            }
        
            /// <summary>
            /// Reads tags until the stream ends or an end-group tag closes an enclosing group. If a
            /// field appears more than once, the last value read wins. The result is made writable
            /// up front, so the cases below write its fields directly.
            /// </summary>
            public override CellPosition.Builder MergeFrom(global::Google.ProtocolBuffers.ICodedInputStream input, global::Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
                CellPosition frame = this.PrepareBuilder();
                uint num;
                string name;
                while (input.ReadTag(out num, out name)) {
                    int index;
                    // A zero number with a name means the input identifies fields by name. The
                    // name is looked up in fieldNames and replaced by the entry in fieldTags at
                    // the same index; Array.BinarySearch needs fieldNames in ordinal order.
                    if(num == 0 && name != null) {
                        index = global::System.Array.BinarySearch(CellPosition.fieldNames, name, global::System.StringComparer.Ordinal);
                        if(index >= 0) {
                            num = CellPosition.fieldTags[index];
                        }
                        else {
                            base.ParseUnknownField(input, extensionRegistry, num, name);
                            continue;
                        }
                    }
                    // Each wire tag is the field number times 8 plus wire type 0 for varints: Row
                    // 1 gives 8, Left 2 gives 16 and Right 3 gives 24.
                    switch (num) {
                        // Tag 0 is not valid in the protocol buffer format.
                        case 0: {
                            throw global::Google.ProtocolBuffers.InvalidProtocolBufferException.InvalidTag();
                        }
                        default: {
                            // An end-group tag means this message was read as a group inside
                            // another message, so control returns to the caller and the rest of
                            // the stream is left unread.
                            if (global::Google.ProtocolBuffers.WireFormat.IsEndGroupTag(num)) {
                                return this;
                            }
                            // Unrecognised fields are handed to the base class instead of failing
                            // the parse.
                            base.ParseUnknownField(input, extensionRegistry, num, name);
                            break;
                        }
                        case 8: {
                            // ReadInt32 fills the field in place, and its returned bool is stored
                            // as the has-flag.
                            this.result.hasRow = input.ReadInt32(ref this.result.row);
                            break;
                        }
                        case 16: {
                            this.result.hasLeft = input.ReadInt32(ref this.result.left);
                            break;
                        }
                        case 24: {
                            this.result.hasRight = input.ReadInt32(ref this.result.right);
                            break;
                        }
                    }
                }
                return this;
            }
        
            public bool HasRow {
                get {
                    return this.result.hasRow;
                }
            }
        
            /// <summary>
            /// The setter forwards to SetRow and drops the returned builder; Left and Right below
            /// work the same way.
            /// </summary>
            public int Row {
                get {
                    return this.result.Row;
                }
                set {
                    CellPosition.Builder c = this.SetRow(value);
                }
            }
        
            /// <summary>
            /// Flag and value are written only after the copy-on-write step, so a message already
            /// handed out never sees them.
            /// </summary>
            public CellPosition.Builder SetRow(int value) {
                CellPosition c = this.PrepareBuilder();
                this.result.hasRow = true;
                this.result.row = value;
                return this;
            }
        
            /// <summary>
            /// Resets the value to 0 as well as the flag, so Row reads 0 afterwards, as on a new
            /// instance.
            /// </summary>
            public CellPosition.Builder ClearRow() {
                CellPosition c = this.PrepareBuilder();
                this.result.hasRow = false;
                this.result.row = 0;
                return this;
            }
        
            public bool HasLeft {
                get {
                    return this.result.hasLeft;
                }
            }
        
            public int Left {
                get {
                    return this.result.Left;
                }
                set {
                    CellPosition.Builder c = this.SetLeft(value);
                }
            }
        
            public CellPosition.Builder SetLeft(int value) {
                CellPosition c = this.PrepareBuilder();
                this.result.hasLeft = true;
                this.result.left = value;
                return this;
            }
        
            public CellPosition.Builder ClearLeft() {
                CellPosition c = this.PrepareBuilder();
                this.result.hasLeft = false;
                this.result.left = 0;
                return this;
            }
        
            public bool HasRight {
                get {
                    return this.result.hasRight;
                }
            }
        
            public int Right {
                get {
                    return this.result.Right;
                }
                set {
                    CellPosition.Builder c = this.SetRight(value);
                }
            }
        
            public CellPosition.Builder SetRight(int value) {
                CellPosition c = this.PrepareBuilder();
                this.result.hasRight = true;
                this.result.right = value;
                return this;
            }
        
            public CellPosition.Builder ClearRight() {
                CellPosition c = this.PrepareBuilder();
                this.result.hasRight = false;
                this.result.right = 0;
                return this;
            }
            private bool resultIsReadOnly;
            private CellPosition result;
        }
        /// <summary>
        /// Field numbers on the wire; WriteTo and SerializedSize pass the same numbers.
        /// </summary>
        public const int RowFieldNumber = 1;
        private bool hasRow;
        private int row;
        public const int LeftFieldNumber = 2;
        private bool hasLeft;
        private int left;
        public const int RightFieldNumber = 3;
        private bool hasRight;
        private int right;
        /// <summary>
        /// Shared empty instance: builders start from it, and MergeFrom treats it as having nothing
        /// to merge.
        /// </summary>
        private static readonly Layout.CellPosition defaultInstance;
        /// <summary>
        /// fieldNames and fieldTags are parallel arrays: index i of one matches index i of the
        /// other. Parsing uses them to turn a field name into its tag, and WriteTo takes names from
        /// fieldNames.
        /// </summary>
        private static readonly string[] fieldNames;
        private static readonly uint[] fieldTags;
        /// <summary>
        /// Instances come only from this type: the builder, the default instance or parsing.
        /// </summary>
        private CellPosition() {
        }
        [global::System.Diagnostics.DebuggerNonUserCode]
        static CellPosition() {
            // The names are fetched from ErrorMessages by number. names[2] pairs with tag 8 (Row),
            // names[0] with 16 (Left) and names[1] with 24 (Right).
            defaultInstance = new CellPosition().MakeReadOnly();
            string[] names = new string[3];
            names[0] = ErrorMessages.Get(2611);
            names[1] = ErrorMessages.Get(2627);
            names[2] = ErrorMessages.Get(2651);
            fieldNames = names;
            fieldTags = new uint[] { 16, 24, 8 };
            // Reading LayoutProto.Descriptor runs LayoutProto's static initialization before
            // CellPosition is used; the comparison result is not kept.
            bool ak = object.ReferenceEquals(LayoutProto.Descriptor, null);
        }
        public static Layout.CellPosition DefaultInstance {
            get {
                return defaultInstance;
            }
        }
        public override Layout.CellPosition DefaultInstanceForType {
            get {
                return global::Layout.CellPosition.DefaultInstance;
            }
        }
        protected override Layout.CellPosition ThisMessage {
            get {
                return this;
            }
        }
        public bool HasRow {
            get {
                return this.hasRow;
            }
        }
        public int Row {
            get {
                return this.row;
            }
        }
        public bool HasLeft {
            get {
                return this.hasLeft;
            }
        }
        public int Left {
            get {
                return this.left;
            }
        }
        public bool HasRight {
            get {
                return this.hasRight;
            }
        }
        public int Right {
            get {
                return this.right;
            }
        }
        /// <summary>
        /// No field is required, so every instance counts as initialized, the default instance
        /// included.
        /// </summary>
        public override bool IsInitialized {
            get {
                return true;
            }
        }
        /// <summary>
        /// Fields go out in field-number order, each with its number and the name from fieldNames
        /// whose tag matches. Reading SerializedSize first fills the cached size.
        /// </summary>
        public override void WriteTo(global::Google.ProtocolBuffers.ICodedOutputStream output) {
            int size = this.SerializedSize;
            string[] tags = Layout.CellPosition.fieldNames;
            if (this.hasRow) {
                output.WriteInt32(1, @tags[2], this.Row);
            }
            if (this.hasLeft) {
                output.WriteInt32(2, @tags[0], this.Left);
            }
            if (this.hasRight) {
                output.WriteInt32(3, @tags[1], this.Right);
            }
        }
        /// <summary>
        /// -1 marks the size as not yet computed; any real size is 0 or more.
        /// </summary>
        private int memoizedSerializedSize = -1;
        /// <summary>
        /// Computed once and then cached. For example, Row 1 alone takes 2 bytes, one for tag 8 and
        /// one for the varint; a negative Row takes 11, because a negative int32 is written as a
        /// 10-byte varint.
        /// </summary>
        public override int SerializedSize {
            get {
                int size = this.memoizedSerializedSize;
                if (size != -1) {
                    return size;
                }
                size = 0;
                if (this.hasRow) {
                    size += global::Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, this.Row);
                }
                if (this.hasLeft) {
                    size += global::Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, this.Left);
                }
                if (this.hasRight) {
                    size += global::Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(3, this.Right);
                }
                this.memoizedSerializedSize = size;
                return size;
            }
        }
        /// <summary>
        /// XOR of the type hash and each set value. Equal values in two fields cancel: Row 3 with
        /// Left 3 hashes like a message with neither field set, though Equals still tells them
        /// apart.
        /// </summary>
        public override int GetHashCode() {
            int hash = this.GetType().GetHashCode();
            if (this.hasRow) {
                hash ^= this.row.GetHashCode();
            }
            if (this.hasLeft) {
                hash ^= this.left.GetHashCode();
            }
            if (this.hasRight) {
                hash ^= this.right.GetHashCode();
            }
            return hash;
        }
        /// <summary>
        /// Two messages are equal when each field has the same has-flag and, where set, the same
        /// value; a value held in an unset field is never compared. Null or any other type gives
        /// false.
        /// </summary>
        public override bool Equals(object obj) {
            Layout.CellPosition other = (obj as Layout.CellPosition);
            if (other == null) {
                return false;
            }
            if ((this.hasRow != other.hasRow) || (this.hasRow && (!this.row.Equals(other.row)))) {
                return false;
            }
            if ((this.hasLeft != other.hasLeft) || (this.hasLeft && (!this.left.Equals(other.left)))) {
                return false;
            }
            if ((this.hasRight != other.hasRight) || (this.hasRight && (!this.right.Equals(other.right)))) {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Prints the fields in number order, using names from ErrorMessages that match the ones in
        /// fieldNames; PrintField is passed each has-flag.
        /// </summary>
        public override void PrintTo(global::System.IO.TextWriter writer) {
            PrintField(ErrorMessages.Get(2651), this.hasRow, this.row, writer);
            PrintField(ErrorMessages.Get(2611), this.hasLeft, this.left, writer);
            PrintField(ErrorMessages.Get(2627), this.hasRight, this.right, writer);
        }
        /// <summary>
        /// Each ParseFrom creates a new builder, merges the input through the base-class overload
        /// for that source type, then calls BuildParsed. The cast is what reaches those base
        /// overloads.
        /// </summary>
        public static Layout.CellPosition ParseFrom(global::Google.ProtocolBuffers.ByteString data) {
            return ((global::Google.ProtocolBuffers.AbstractBuilderLite<CellPosition, CellPosition.Builder>) (global::Layout.CellPosition.CreateBuilder())).MergeFrom(data).BuildParsed();
        }
        public static Layout.CellPosition ParseFrom(global::Google.ProtocolBuffers.ByteString data, global::Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
            return ((global::Google.ProtocolBuffers.AbstractBuilderLite<CellPosition, CellPosition.Builder>) (global::Layout.CellPosition.CreateBuilder())).MergeFrom(data, extensionRegistry).BuildParsed();
        }
        public static Layout.CellPosition ParseFrom(byte[] data) {
            return ((global::Google.ProtocolBuffers.AbstractBuilderLite<CellPosition, CellPosition.Builder>) (global::Layout.CellPosition.CreateBuilder())).MergeFrom(data).BuildParsed();
        }
        public static Layout.CellPosition ParseFrom(byte[] data, global::Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
            return ((global::Google.ProtocolBuffers.AbstractBuilderLite<CellPosition, CellPosition.Builder>) (global::Layout.CellPosition.CreateBuilder())).MergeFrom(data, extensionRegistry).BuildParsed();
        }
        public static Layout.CellPosition ParseFrom(global::System.IO.Stream input) {
            return ((global::Google.ProtocolBuffers.AbstractBuilderLite<CellPosition, CellPosition.Builder>) (global::Layout.CellPosition.CreateBuilder())).MergeFrom(input).BuildParsed();
        }
        public static Layout.CellPosition ParseFrom(global::System.IO.Stream input, global::Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
            return ((global::Google.ProtocolBuffers.AbstractBuilderLite<CellPosition, CellPosition.Builder>) (global::Layout.CellPosition.CreateBuilder())).MergeFrom(input, extensionRegistry).BuildParsed();
        }
        /// <summary>
        /// Reads a length-prefixed message, so several messages can be read one after another from
        /// one stream.
        /// </summary>
        public static Layout.CellPosition ParseDelimitedFrom(global::System.IO.Stream input) {
            return ((global::Google.ProtocolBuffers.AbstractBuilderLite<CellPosition, CellPosition.Builder>) (global::Layout.CellPosition.CreateBuilder())).MergeDelimitedFrom(input).BuildParsed();
        }
        public static Layout.CellPosition ParseDelimitedFrom(global::System.IO.Stream input, global::Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
            return ((global::Google.ProtocolBuffers.AbstractBuilderLite<CellPosition, CellPosition.Builder>) (global::Layout.CellPosition.CreateBuilder())).MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
        }
        public static Layout.CellPosition ParseFrom(global::Google.ProtocolBuffers.ICodedInputStream input) {
            return ((global::Google.ProtocolBuffers.AbstractBuilderLite<CellPosition, CellPosition.Builder>) (global::Layout.CellPosition.CreateBuilder())).MergeFrom(input).BuildParsed();
        }
        public static Layout.CellPosition ParseFrom(global::Google.ProtocolBuffers.ICodedInputStream input, global::Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
            return ((global::Google.ProtocolBuffers.AbstractBuilderLite<CellPosition, CellPosition.Builder>) (global::Layout.CellPosition.CreateBuilder())).MergeFrom(input, extensionRegistry).BuildParsed();
        }
        /// <summary>
        /// Returns the same instance and freezes nothing; the builder's read-only flag is what
        /// keeps a handed-out message from being edited.
        /// </summary>
        private Layout.CellPosition MakeReadOnly() {
            return this;
        }
        public static global::Layout.CellPosition.Builder CreateBuilder() {
            return new global::Layout.CellPosition.Builder();
        }
        /// <summary>
        /// The new builder shares this message until its first change.
        /// </summary>
        public override Layout.CellPosition.Builder ToBuilder() {
            return global::Layout.CellPosition.CreateBuilder(this);
        }
        public override Layout.CellPosition.Builder CreateBuilderForType() {
            return new Layout.CellPosition.Builder();
        }
        public static Layout.CellPosition.Builder CreateBuilder(global::Layout.CellPosition prototype) {
            return new global::Layout.CellPosition.Builder(prototype);
        }
    }
}
