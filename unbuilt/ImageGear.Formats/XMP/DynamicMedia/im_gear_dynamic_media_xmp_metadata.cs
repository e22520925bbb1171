/*
 * Maps the XMP Dynamic Media ("xmpDM:") schema onto typed objects: four structure classes, and a
 * metadata class that exposes each schema property as a get/set pair on a metadata tree node. Each
 * structure class fills its fields from an item array in SD, matching each item's A against fixed
 * "xmpDM:" names. TD turns the fields back into an array of DVC items built from a name and a
 * string value. The metadata class's Get/Set helpers move those arrays into and out of the tree
 * under a fixed property name through JC and LC. OC finds or creates the wrapper for a tree's
 * "xmpDM:" child and caches it on that child, and PC swaps that child out.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using ImageGear.Core;
using A;


namespace ImageGear.Formats.XMP.DynamicMedia {
	/// <summary>
	/// Structure read and written as the entries of the Markers sequence. Its fields start null,
	/// and TD leaves out any field that is still null, so only what was set or read is written
	/// back.
	/// </summary>
	public class ImGearXMPMarker : ImGearXMPStructure {
		/// <summary>
		/// K and L repeat the namespace URI and "xmpDM" prefix that the metadata class keeps in ns
		/// and prefix, so the two pairs must be changed together.
		/// </summary>
		internal const string K = "http://ns.adobe.com/xmp/1.0/DynamicMedia/";
		internal const string L = "xmpDM";
		public ImGearXMPMarker() : base() { }
		internal ImGearXMPMarker(DVC[] items) : base(items) { }
		public ImGearXMPTime StartTime {
			get { return startTime; }
			set { startTime = value; }
		}
		///<summary>Duration that the marker lasts for.</summary>
		public ImGearXMPTime Duration {
			get { return duration; }
			set { duration = value; }
		}
		///<summary>Logged user comment for the a marker.</summary>
		public ImGearXMPString Comment {
			get { return comment; }
			set { comment = value; }
		}
		public ImGearXMPString Name {
			get { return markerName; }
			set { markerName = value; }
		}
		public ImGearXMPString Location {
			get { return location; }
			set { location = value; }
		}
		public ImGearXMPString Target {
			get { return target; }
			set { target = value; }
		}
		public ImGearXMPString Type {
			get { return markerType; }
			set { markerType = value; }
		}
		/// <summary>
		/// A null backing field means "not present". Setting a property to null drops that entry
		/// from the next TD output.
		/// </summary>
		ImGearXMPTime startTime;
		ImGearXMPTime duration;
		ImGearXMPString comment;
		ImGearXMPString markerName;
		ImGearXMPString location;
		ImGearXMPString target;
		ImGearXMPString markerType;
		internal override void SD(string value) {}
		/// <summary>
		/// Each item's A is compared ordinally and case-sensitively with the names below, and an
		/// item with any other name is skipped. If a name appears twice, the later item wins
		/// because it overwrites the field. Fields whose name is absent keep their current value,
		/// so a second call merges into the object rather than resetting it.
		/// </summary>
		internal override void SD(DVC[] items) {
			for (int i = 0; i < items.Length; i++) {
				string name = items[i].A;
				switch (name) {
					case "xmpDM:startTime": startTime = ImGearXMPTime.UD(items[i].B); break;
					case "xmpDM:duration": duration = ImGearXMPTime.UD(items[i].B); break;
					case "xmpDM:comment": comment = ImGearXMPString.UD(items[i].B); break;
					case "xmpDM:name": markerName = ImGearXMPString.UD(items[i].B); break;
					case "xmpDM:location": location = ImGearXMPString.UD(items[i].B); break;
					case "xmpDM:target": target = ImGearXMPString.UD(items[i].B); break;
					case "xmpDM:type": markerType = ImGearXMPString.UD(items[i].B); break;
				}
			}
		}
		/// <summary>
		/// Emits one item per non-null field in field order: startTime, duration, comment, name,
		/// location, target, type. Each value is turned to text with a plain ToString().
		/// </summary>
		internal override DVC[] TD() {
			List<DVC> temp = new List<DVC>();
			if (startTime != null) { temp.Add(new DVC("xmpDM:startTime", startTime.Value.ToString())); }
			if (duration != null) { temp.Add(new DVC("xmpDM:duration", duration.Value.ToString())); }
			if (comment != null) { temp.Add(new DVC("xmpDM:comment", comment.Value.ToString())); }
			if (markerName != null) { temp.Add(new DVC("xmpDM:name", markerName.Value.ToString())); }
			if (location != null) { temp.Add(new DVC("xmpDM:location", location.Value.ToString())); }
			if (target != null) { temp.Add(new DVC("xmpDM:target", target.Value.ToString())); }
			if (markerType != null) { temp.Add(new DVC("xmpDM:type", markerType.Value.ToString())); }
			// Returns null rather than an empty array when no field is set. For example, with only
			// Name set the result is a one-element array whose name is "xmpDM:name". With nothing
			// set, the Set helpers of the metadata class pass null on to LC.
			if (temp.Count > 0) { return temp.ToArray(); }
			return null;
		}
	}
	/// <summary>
	/// Structure used for the entries of the ContributedMedia bag. It follows the same read and
	/// write pattern as the marker class, over six fields.
	/// </summary>
	public class ImGearXMPMedia : ImGearXMPStructure {
		internal const string K = "http://ns.adobe.com/xmp/1.0/DynamicMedia/";
		internal const string L = "xmpDM";
		public ImGearXMPMedia() : base() { }
		internal ImGearXMPMedia(DVC[] items) : base(items) { }
		public ImGearXMPString Path {
			get { return path; }
			set { path = value; }
		}
		public ImGearXMPString Track {
			get { return track; }
			set { track = value; }
		}
		public ImGearXMPTime StartTime {
			get { return startTime; }
			set { startTime = value; }
		}
		public ImGearXMPTime Duration {
			get { return duration; }
			set { duration = value; }
		}
		public ImGearXMPBoolean Managed {
			get { return managed; }
			set { managed = value; }
		}
		public ImGearXMPString WebStatement {
			get { return webStatement; }
			set { webStatement = value; }
		}
		ImGearXMPString path;
		ImGearXMPString track;
		ImGearXMPTime startTime;
		ImGearXMPTime duration;
		ImGearXMPBoolean managed;
		ImGearXMPString webStatement;
		internal override void SD(string value) {}
		/// <summary>
		/// Same matching rules as the marker's SD: exact names, unknown names ignored, the last
		/// duplicate wins, and absent names leave fields unchanged.
		/// </summary>
		internal override void SD(DVC[] items) {
			for (int i = 0; i < items.Length; i++) {
				string name = items[i].A;
				switch (name) {
					case "xmpDM:path": path = ImGearXMPString.UD(items[i].B); break;
					case "xmpDM:track": track = ImGearXMPString.UD(items[i].B); break;
					case "xmpDM:startTime": startTime = ImGearXMPTime.UD(items[i].B); break;
					case "xmpDM:duration": duration = ImGearXMPTime.UD(items[i].B); break;
					case "xmpDM:managed": managed = ImGearXMPBoolean.UD(items[i].B); break;
					case "xmpDM:webStatement": webStatement = ImGearXMPString.UD(items[i].B); break;
				}
			}
		}
		/// <summary>
		/// Output order follows the field order. An object with no field set yields null, not an
		/// empty array.
		/// </summary>
		internal override DVC[] TD() {
			List<DVC> temp = new List<DVC>();
			if (path != null) { temp.Add(new DVC("xmpDM:path", path.Value.ToString())); }
			if (track != null) { temp.Add(new DVC("xmpDM:track", track.Value.ToString())); }
			if (startTime != null) { temp.Add(new DVC("xmpDM:startTime", startTime.Value.ToString())); }
			if (duration != null) { temp.Add(new DVC("xmpDM:duration", duration.Value.ToString())); }
			if (managed != null) { temp.Add(new DVC("xmpDM:managed", managed.Value.ToString())); }
			if (webStatement != null) { temp.Add(new DVC("xmpDM:webStatement", webStatement.Value.ToString())); }
			if (temp.Count > 0) { return temp.ToArray(); }
			return null;
		}
	}
	/// <summary>
	/// Structure behind TimeScaleParams, holding one string and two real fields.
	/// </summary>
	public class ImGearXMPTimeScaleStretch : ImGearXMPStructure {
		internal const string K = "http://ns.adobe.com/xmp/1.0/DynamicMedia/";
		internal const string L = "xmpDM";
		public ImGearXMPTimeScaleStretch() : base() { }
		internal ImGearXMPTimeScaleStretch(DVC[] items) : base(items) { }
		public ImGearXMPString Quality {
			get { return quality; }
			set { quality = value; }
		}
		public ImGearXMPReal FrameSize {
			get { return frameSize; }
			set { frameSize = value; }
		}
		public ImGearXMPReal FrameOverlappingPercentage {
			get { return frameOverlappingPercentage; }
			set { frameOverlappingPercentage = value; }
		}
		ImGearXMPString quality;
		ImGearXMPReal frameSize;
		ImGearXMPReal frameOverlappingPercentage;
		internal override void SD(string value) {}
		internal override void SD(DVC[] items) {
			for (int i = 0; i < items.Length; i++) {
				string name = items[i].A;
				switch (name) {
					// The two real fields are parsed through ImGearXMPReal.B, while the string
					// field goes through UD.
					case "xmpDM:quality": quality = ImGearXMPString.UD(items[i].B); break;
					// These two names start with a capital letter after the prefix. Because
					// matching is exact, an item named "xmpDM:frameSize" falls through the switch
					// and leaves frameSize unchanged.
					case "xmpDM:FrameSize": frameSize = ImGearXMPReal.B(items[i].B); break;
					case "xmpDM:FrameOverlappingPercentage": frameOverlappingPercentage = ImGearXMPReal.B(items[i].B); break;
				}
			}
		}
		internal override DVC[] TD() {
			List<DVC> temp = new List<DVC>();
			if (quality != null) { temp.Add(new DVC("xmpDM:quality", quality.Value.ToString())); }
			// Real values are formatted with the invariant culture, so the decimal separator is
			// always a period. A value of 0.5 is written as "0.5" even where the current culture
			// would write "0,5". The text therefore does not depend on the machine's settings.
			if (frameSize != null) { temp.Add(new DVC("xmpDM:FrameSize", frameSize.Value.ToString(CultureInfo.InvariantCulture))); }
			// The same capitalised names are used when writing as when reading in SD, so a value
			// round-trips under one spelling.
			if (frameOverlappingPercentage != null) { temp.Add(new DVC("xmpDM:FrameOverlappingPercentage", frameOverlappingPercentage.Value.ToString(CultureInfo.InvariantCulture))); }
			if (temp.Count > 0) { return temp.ToArray(); }
			return null;
		}
	}
	/// <summary>
	/// Structure behind BeatSpliceParams, mixing a boolean, a real and a time field.
	/// </summary>
	public class ImGearXMPBeatSpliceStretch : ImGearXMPStructure {
		internal const string K = "http://ns.adobe.com/xmp/1.0/DynamicMedia/";
		internal const string L = "xmpDM";
		public ImGearXMPBeatSpliceStretch() : base() { }
		internal ImGearXMPBeatSpliceStretch(DVC[] items) : base(items) { }
		public ImGearXMPBoolean UseFileBeatsMarker {
			get { return useFileBeatsMarker; }
			set { useFileBeatsMarker = value; }
		}
		public ImGearXMPReal RiseInDecibel {
			get { return riseInDecibel; }
			set { riseInDecibel = value; }
		}
		public ImGearXMPTime RiseInTimeDuration {
			get { return riseInTimeDuration; }
			set { riseInTimeDuration = value; }
		}
		ImGearXMPBoolean useFileBeatsMarker;
		ImGearXMPReal riseInDecibel;
		ImGearXMPTime riseInTimeDuration;
		internal override void SD(string value) {}
		internal override void SD(DVC[] items) {
			for (int i = 0; i < items.Length; i++) {
				string name = items[i].A;
				switch (name) {
					case "xmpDM:useFileBeatsMarker": useFileBeatsMarker = ImGearXMPBoolean.UD(items[i].B); break;
					// As in the time-scale class, the real field is parsed with ImGearXMPReal.B,
					// while the boolean and time fields use their types' UD.
					case "xmpDM:riseInDecibel": riseInDecibel = ImGearXMPReal.B(items[i].B); break;
					case "xmpDM:riseInTimeDuration": riseInTimeDuration = ImGearXMPTime.UD(items[i].B); break;
				}
			}
		}
		internal override DVC[] TD() {
			List<DVC> temp = new List<DVC>();
			if (useFileBeatsMarker != null) { temp.Add(new DVC("xmpDM:useFileBeatsMarker", useFileBeatsMarker.Value.ToString())); }
			// Only the real value gets the invariant culture. The boolean and time values are
			// written with a plain ToString().
			if (riseInDecibel != null) { temp.Add(new DVC("xmpDM:riseInDecibel", riseInDecibel.Value.ToString(CultureInfo.InvariantCulture))); }
			if (riseInTimeDuration != null) { temp.Add(new DVC("xmpDM:riseInTimeDuration", riseInTimeDuration.Value.ToString())); }
			if (temp.Count > 0) { return temp.ToArray(); }
			return null;
		}
	}
	public class ImGearDynamicMediaXMPMetadata : ImGearXMPFormatMetadata {
		internal ImGearDynamicMediaXMPMetadata(ImGearMetadataTree tree) : base(tree) { }
		public ImGearDynamicMediaXMPMetadata() : base() { }
		/// <summary>
		/// The tree child is found and checked by this key, the same "xmpDM:" prefix that the
		/// individual property names carry.
		/// </summary>
		private static string prefix = "xmpDM:";
		/// <summary>
		/// G and H return this schema's prefix and namespace URI through the base type's
		/// overridable members.
		/// </summary>
		internal override string G { get { return ImGearDynamicMediaXMPMetadata.prefix; } }
		/// <summary>
		/// Holds the same URI that each structure class keeps in K and that the Get/Set helpers use
		/// as their fallback.
		/// </summary>
		private static string ns = "http://ns.adobe.com/xmp/1.0/DynamicMedia/";
		internal override string H { get { return ImGearDynamicMediaXMPMetadata.ns; } }
		/// <summary>
		/// Returns null when the tree has no child under the "xmpDM:" key. Otherwise the wrapper is
		/// cached in the child's F, so later calls on the same child return the same instance.
		/// </summary>
		internal static ImGearDynamicMediaXMPMetadata OC(ImGearMetadataTree tree) {
			ImGearMetadataTree child = tree.Children.M(ImGearDynamicMediaXMPMetadata.prefix);
			if (child != null) {
				// The type check also replaces an object of another type left in F, so the as-cast
				// below always yields this type. A child that already holds an instance of this
				// type keeps it, and repeated calls return that instance.
				if (child.F == null || !(child.F is ImGearDynamicMediaXMPMetadata)) { child.F = new ImGearDynamicMediaXMPMetadata(child); }
				return (child.F as ImGearDynamicMediaXMPMetadata);
			}
			return null;
		}
		/// <summary>
		/// Replaces the "xmpDM:" child of the tree with the node of the given metadata. Passing null
		/// only removes the existing child.
		/// </summary>
		internal static void PC(ImGearMetadataTree tree, ImGearDynamicMediaXMPMetadata metadata) {
			// The node being attached must carry the "xmpDM:" name. Without this check, OC could not
			// find the node again after it is stored under another name.
			if (metadata != null && metadata.I.Name != ImGearDynamicMediaXMPMetadata.prefix) { ImGearException.ThrowError(ImGearErrorCodes.InvalidFormat, "Metadata format must be " + ImGearDynamicMediaXMPMetadata.prefix + "."); }
			// The old child is removed before the new one is added, so the tree never holds two
			// "xmpDM:" children.
			tree.Children.Remove(ImGearDynamicMediaXMPMetadata.prefix);
			if (metadata != null) { tree.Children.Add(metadata.I); }
		}
		/// <summary>
		/// Shared Get pattern: J is called with the prefix, and JC is given the requested name.
		/// When JC returns a non-null array, it is wrapped in a new ImGearXMPProjectLink, so two
		/// reads give two distinct objects. A null from JC gives null.
		/// </summary>
		internal ImGearXMPProjectLink GetProjectLink(string name) {
			string aNamespace = J(ImGearDynamicMediaXMPMetadata.prefix);
			string prefixKey = ImGearDynamicMediaXMPMetadata.prefix;
			string localname = J(prefixKey);
			// When J returns null, localname falls back to the literal namespace URI. aNamespace
			// gets no such fallback and reaches JC exactly as J returned it.
			if (localname == null) { localname = "http://ns.adobe.com/xmp/1.0/DynamicMedia/"; }
			DVC[] temp = JC(aNamespace, name, localname);
			if (temp != null) { return new ImGearXMPProjectLink(temp); }
			return null;
		}
		/// <summary>
		/// Shared Set pattern: the value's TD output is handed to LC together with the prefix. A
		/// null value and a value whose fields are all unset both reach LC as a null array, since
		/// TD returns null when it has nothing to emit.
		/// </summary>
		internal void SetProjectLink(string name, ImGearXMPProjectLink value) {
			DVC[] temp = value == null ? null : value.TD();
			string aNamespace = J(ImGearDynamicMediaXMPMetadata.prefix);
			string prefixKey = ImGearDynamicMediaXMPMetadata.prefix;
			string localname = J(prefixKey);
			if (localname == null) { localname = "http://ns.adobe.com/xmp/1.0/DynamicMedia/"; }
			LC(aNamespace, name, localname, ImGearDynamicMediaXMPMetadata.prefix, temp);
		}
		/// <summary>
		/// Same lookup as GetProjectLink, with the result wrapped as ImGearXMPTime. Duration,
		/// IntroTime, OutCue and RelativeTimeStamp read through this method.
		/// </summary>
		internal ImGearXMPTime GetTime(string name) {
			string aNamespace = J(ImGearDynamicMediaXMPMetadata.prefix);
			string prefixKey = ImGearDynamicMediaXMPMetadata.prefix;
			string localname = J(prefixKey);
			if (localname == null) { localname = "http://ns.adobe.com/xmp/1.0/DynamicMedia/"; }
			DVC[] temp = JC(aNamespace, name, localname);
			if (temp != null) { return new ImGearXMPTime(temp); }
			return null;
		}
		/// <summary>
		/// Counterpart of GetTime, used by the same four properties. The name passed here must
		/// match the one the getter reads.
		/// </summary>
		internal void SetTime(string name, ImGearXMPTime value) {
			DVC[] temp = value == null ? null : value.TD();
			string aNamespace = J(ImGearDynamicMediaXMPMetadata.prefix);
			string prefixKey = ImGearDynamicMediaXMPMetadata.prefix;
			string localname = J(prefixKey);
			if (localname == null) { localname = "http://ns.adobe.com/xmp/1.0/DynamicMedia/"; }
			LC(aNamespace, name, localname, ImGearDynamicMediaXMPMetadata.prefix, temp);
		}
		/// <summary>
		/// Read side of TimeScaleParams. The structure's own SD rules decide which of the returned
		/// items become fields.
		/// </summary>
		internal ImGearXMPTimeScaleStretch GetTimeScaleStretch(string name) {
			string aNamespace = J(ImGearDynamicMediaXMPMetadata.prefix);
			string prefixKey = ImGearDynamicMediaXMPMetadata.prefix;
			string localname = J(prefixKey);
			if (localname == null) { localname = "http://ns.adobe.com/xmp/1.0/DynamicMedia/"; }
			DVC[] temp = JC(aNamespace, name, localname);
			if (temp != null) { return new ImGearXMPTimeScaleStretch(temp); }
			return null;
		}
		/// <summary>
		/// A TimeScaleStretch with only Quality set reaches LC as a one-element array.
		/// </summary>
		internal void SetTimeScaleStretch(string name, ImGearXMPTimeScaleStretch value) {
			DVC[] temp = value == null ? null : value.TD();
			string aNamespace = J(ImGearDynamicMediaXMPMetadata.prefix);
			string prefixKey = ImGearDynamicMediaXMPMetadata.prefix;
			string localname = J(prefixKey);
			if (localname == null) { localname = "http://ns.adobe.com/xmp/1.0/DynamicMedia/"; }
			LC(aNamespace, name, localname, ImGearDynamicMediaXMPMetadata.prefix, temp);
		}
		/// <summary>
		/// Read side of BeatSpliceParams, following the same lookup and wrapping as the other Get
		/// helpers.
		/// </summary>
		internal ImGearXMPBeatSpliceStretch GetBeatSpliceStretch(string name) {
			string aNamespace = J(ImGearDynamicMediaXMPMetadata.prefix);
			string prefixKey = ImGearDynamicMediaXMPMetadata.prefix;
			string localname = J(prefixKey);
			if (localname == null) { localname = "http://ns.adobe.com/xmp/1.0/DynamicMedia/"; }
			DVC[] temp = JC(aNamespace, name, localname);
			if (temp != null) { return new ImGearXMPBeatSpliceStretch(temp); }
			return null;
		}
		/// <summary>
		/// Write side of BeatSpliceParams, following the same null handling as the other Set
		/// helpers.
		/// </summary>
		internal void SetBeatSpliceStretch(string name, ImGearXMPBeatSpliceStretch value) {
			DVC[] temp = value == null ? null : value.TD();
			string aNamespace = J(ImGearDynamicMediaXMPMetadata.prefix);
			string prefixKey = ImGearDynamicMediaXMPMetadata.prefix;
			string localname = J(prefixKey);
			if (localname == null) { localname = "http://ns.adobe.com/xmp/1.0/DynamicMedia/"; }
			LC(aNamespace, name, localname, ImGearDynamicMediaXMPMetadata.prefix, temp);
		}
		/// <summary>
		/// Read side of VideoAlphaPremultipleColor, the only colorant property in this class.
		/// </summary>
		internal ImGearXMPColorant GetColorant(string name) {
			string aNamespace = J(ImGearDynamicMediaXMPMetadata.prefix);
			string prefixKey = ImGearDynamicMediaXMPMetadata.prefix;
			string localname = J(prefixKey);
			if (localname == null) { localname = "http://ns.adobe.com/xmp/1.0/DynamicMedia/"; }
			DVC[] temp = JC(aNamespace, name, localname);
			if (temp != null) { return new ImGearXMPColorant(temp); }
			return null;
		}
		/// <summary>
		/// Write side of VideoAlphaPremultipleColor. A null value reaches LC as a null array.
		/// </summary>
		internal void SetColorant(string name, ImGearXMPColorant value) {
			DVC[] temp = value == null ? null : value.TD();
			string aNamespace = J(ImGearDynamicMediaXMPMetadata.prefix);
			string prefixKey = ImGearDynamicMediaXMPMetadata.prefix;
			string localname = J(prefixKey);
			if (localname == null) { localname = "http://ns.adobe.com/xmp/1.0/DynamicMedia/"; }
			LC(aNamespace, name, localname, ImGearDynamicMediaXMPMetadata.prefix, temp);
		}
		#region -----PROPERTY WRAPPERS-----
		/// <summary>
		/// Each wrapper uses one literal name in both its getter and setter. The two strings must
		/// stay identical, or a written value could not be read back through the same property.
		/// </summary>
		public ImGearXMPProjectLink ProjectRef {
			get { return GetProjectLink("xmpDM:projectRef"); }
			set { SetProjectLink("xmpDM:projectRef", value); }
		}
		public ImGearXMPString VideoFrameRate {
			get { return IB("xmpDM:videoFrameRate"); }
			set { JB("xmpDM:videoFrameRate", value); }
		}
		/// <summary>
		/// Dimensions, rationals, integers, booleans, dates and reals each use their own base-class
		/// accessor pair, chosen by the property's type.
		/// </summary>
		public ImGearXMPDimensions VideoFrameSize {
			get { return KB("xmpDM:videoFrameSize"); }
			set { LB("xmpDM:videoFrameSize", value); }
		}
		///<summary>The width/height ratio of a single video pixel.</summary>
		public ImGearXMPRational VideoPixelAspectRatio {
			get { return GB("xmpDM:videoPixelAspectRatio"); }
			set { HB("xmpDM:videoPixelAspectRatio", value); }
		}
		public ImGearXMPString VideoPixelDepth {
			get { return IB("xmpDM:videoPixelDepth"); }
			set { JB("xmpDM:videoPixelDepth", value); }
		}
		public ImGearXMPString VideoColorSpace {
			get { return IB("xmpDM:videoColorSpace"); }
			set { JB("xmpDM:videoColorSpace", value); }
		}
		public ImGearXMPString VideoAlphaMode {
			get { return IB("xmpDM:videoAlphaMode"); }
			set { JB("xmpDM:videoAlphaMode", value); }
		}
		public ImGearXMPColorant VideoAlphaPremultipleColor {
			get { return GetColorant("xmpDM:videoAlphaPremultipleColor"); }
			set { SetColorant("xmpDM:videoAlphaPremultipleColor", value); }
		}
		public ImGearXMPBoolean VideoAlphaUnityIsTransparent {
			get { return AB("xmpDM:videoAlphaUnityIsTransparent"); }
			set { BB("xmpDM:videoAlphaUnityIsTransparent", value); }
		}
		public ImGearXMPString VideoCompressor {
			get { return IB("xmpDM:videoCompressor"); }
			set { JB("xmpDM:videoCompressor", value); }
		}
		public ImGearXMPString VideoFieldOrder {
			get { return IB("xmpDM:videoFieldOrder"); }
			set { JB("xmpDM:videoFieldOrder", value); }
		}
		public ImGearXMPString PullDown {
			get { return IB("xmpDM:pullDown"); }
			set { JB("xmpDM:pullDown", value); }
		}
		/// <summary>
		/// AudioSampleRate and TrackNumber are the integer properties, going through W and X.
		/// </summary>
		public ImGearXMPInteger AudioSampleRate {
			get { return W("xmpDM:audioSampleRate"); }
			set { X("xmpDM:audioSampleRate", value); }
		}
		public ImGearXMPString AudioSampleType {
			get { return IB("xmpDM:audioSampleType"); }
			set { JB("xmpDM:audioSampleType", value); }
		}
		public ImGearXMPString AudioChannelType {
			get { return IB("xmpDM:audioChannelType"); }
			set { JB("xmpDM:audioChannelType", value); }
		}
		public ImGearXMPString AudioCompressor {
			get { return IB("xmpDM:audioCompressor"); }
			set { JB("xmpDM:audioCompressor", value); }
		}
		public ImGearXMPString SpeakerPlacement {
			get { return IB("xmpDM:speakerPlacement"); }
			set { JB("xmpDM:speakerPlacement", value); }
		}
		public ImGearXMPRational FileDataRate {
			get { return GB("xmpDM:fileDataRate"); }
			set { HB("xmpDM:fileDataRate", value); }
		}
		///<summary>Tape ID.</summary>
		public ImGearXMPString TapeName {
			get { return IB("xmpDM:tapeName"); }
			set { JB("xmpDM:tapeName", value); }
		}
		public ImGearXMPString AltTapeName {
			get { return IB("xmpDM:altTapeName"); }
			set { JB("xmpDM:altTapeName", value); }
		}
		public ImGearXMPTime Duration {
			get { return GetTime("xmpDM:duration"); }
			set { SetTime("xmpDM:duration", value); }
		}
		public ImGearXMPString Scene {
			get { return IB("xmpDM:scene"); }
			set { JB("xmpDM:scene", value); }
		}
		public ImGearXMPString ShotName {
			get { return IB("xmpDM:shotName"); }
			set { JB("xmpDM:shotName", value); }
		}
		///<summary>Shooting date for the shot.</summary>
		public ImGearXMPDate ShotDate {
			get { return EB("xmpDM:shotDate"); }
			set { FB("xmpDM:shotDate", value); }
		}
		/// <summary>
		/// The stored name is "xmpDM:shotLocation" with a capital L. The key string, not the
		/// property's spelling, decides what is read and written.
		/// </summary>
		public ImGearXMPString Shotlocation {
			get { return IB("xmpDM:shotLocation"); }
			set { JB("xmpDM:shotLocation", value); }
		}
		///<summary>User comments about the shot.</summary>
		public ImGearXMPString LogComment {
			get { return IB("xmpDM:logComment"); }
			set { JB("xmpDM:logComment", value); }
		}
		/// <summary>
		/// Markers is an ordered XMP Seq of marker structures. The getter passes only the prefix,
		/// while the setter passes ns as well as the prefix.
		/// </summary>
		public ImGearXMPSeq<ImGearXMPMarker> Markers {
			get { return this.ZB<ImGearXMPMarker>("xmpDM:markers", ImGearDynamicMediaXMPMetadata.prefix); }
			set { this.DC<ImGearXMPMarker>("xmpDM:markers", ImGearDynamicMediaXMPMetadata.ns, ImGearDynamicMediaXMPMetadata.prefix, value); }
		}
		/// <summary>
		/// ContributedMedia is an unordered XMP Bag of media structures. It follows the same
		/// argument pattern as Markers, with the AC/EC pair in place of ZB/DC.
		/// </summary>
		public ImGearXMPBag<ImGearXMPMedia> ContributedMedia {
			get { return this.AC<ImGearXMPMedia>("xmpDM:contributedMedia", ImGearDynamicMediaXMPMetadata.prefix); }
			set { this.EC<ImGearXMPMedia>("xmpDM:contributedMedia", ImGearDynamicMediaXMPMetadata.ns, ImGearDynamicMediaXMPMetadata.prefix, value); }
		}
		public ImGearXMPString AbsPeakAudioFilePath {
			get { return IB("xmpDM:absPeakAudioFilePath"); }
			set { JB("xmpDM:absPeakAudioFilePath", value); }
		}
		public ImGearXMPString RelativePeakAudioFilePath {
			get { return IB("xmpDM:relativePeakAudioFilePath"); }
			set { JB("xmpDM:relativePeakAudioFilePath", value); }
		}
		///<summary>Date video was last modified.</summary>
		public ImGearXMPDate VideoModDate {
			get { return EB("xmpDM:videoModDate"); }
			set { FB("xmpDM:videoModDate", value); }
		}
		///<summary>Date audio was last modified.</summary>
		public ImGearXMPDate AudioModDate {
			get { return EB("xmpDM:audioModDate"); }
			set { FB("xmpDM:audioModDate", value); }
		}
		///<summary>Date metadata was last modified.</summary>
		public ImGearXMPDate MetadataModDate {
			get { return EB("xmpDM:metadataModDate"); }
			set { FB("xmpDM:metadataModDate", value); }
		}
		///<summary>Artists on a track.</summary>
		public ImGearXMPString Artist {
			get { return IB("xmpDM:artist"); }
			set { JB("xmpDM:artist", value); }
		}
		///<summary>Album on a track.</summary>
		public ImGearXMPString Album {
			get { return IB("xmpDM:album"); }
			set { JB("xmpDM:album", value); }
		}
		///<summary>Track number of a track.</summary>
		public ImGearXMPInteger TrackNumber {
			get { return W("xmpDM:trackNumber"); }
			set { X("xmpDM:trackNumber", value); }
		}
		///<summary>Genre of a track.</summary>
		public ImGearXMPString Genre {
			get { return IB("xmpDM:genre"); }
			set { JB("xmpDM:genre", value); }
		}
		///<summary>Copyright statement for this clip.</summary>
		public ImGearXMPString Copyright {
			get { return IB("xmpDM:copyright"); }
			set { JB("xmpDM:copyright", value); }
		}
		///<summary>Release date of a track.</summary>
		public ImGearXMPDate ReleaseDate {
			get { return EB("xmpDM:releaseDate"); }
			set { FB("xmpDM:releaseDate", value); }
		}
		///<summary>Composer of a track.</summary>
		public ImGearXMPString Composer {
			get { return IB("xmpDM:composer"); }
			set { JB("xmpDM:composer", value); }
		}
		///<summary>Engineer who worked on a track.</summary>
		public ImGearXMPString Engineer {
			get { return IB("xmpDM:engineer"); }
			set { JB("xmpDM:engineer", value); }
		}
		///<summary>Tempo of a track.</summary>
		public ImGearXMPReal Tempo {
			// Tempo and NumberOfBeats are the real-valued properties, going through CB and DB.
			get { return CB("xmpDM:tempo"); }
			set { DB("xmpDM:tempo", value); }
		}
		///<summary>Instrument information regarding a track.</summary>
		public ImGearXMPString Instrument {
			get { return IB("xmpDM:instrument"); }
			set { JB("xmpDM:instrument", value); }
		}
		public ImGearXMPTime IntroTime {
			get { return GetTime("xmpDM:introTime"); }
			set { SetTime("xmpDM:introTime", value); }
		}
		public ImGearXMPTime OutCue {
			get { return GetTime("xmpDM:outCue"); }
			set { SetTime("xmpDM:outCue", value); }
		}
		public ImGearXMPTime RelativeTimeStamp {
			get { return GetTime("xmpDM:relativeTimeStamp"); }
			set { SetTime("xmpDM:relativeTimeStamp", value); }
		}
		///<summary>True if audio is intended to loop, False otherwise.</summary>
		public ImGearXMPBoolean Loop {
			get { return AB("xmpDM:loop"); }
			set { BB("xmpDM:loop", value); }
		}
		public ImGearXMPReal NumberOfBeats {
			get { return CB("xmpDM:numberOfBeats"); }
			set { DB("xmpDM:numberOfBeats", value); }
		}
		public ImGearXMPString Key {
			get { return IB("xmpDM:key"); }
			set { JB("xmpDM:key", value); }
		}
		public ImGearXMPString StretchMode {
			get { return IB("xmpDM:stretchMode"); }
			set { JB("xmpDM:stretchMode", value); }
		}
		/// <summary>
		/// TimeScaleParams and BeatSpliceParams are the only properties backed by the structure
		/// classes in this file apart from the two arrays.
		/// </summary>
		public ImGearXMPTimeScaleStretch TimeScaleParams {
			get { return GetTimeScaleStretch("xmpDM:timeScaleParams"); }
			set { SetTimeScaleStretch("xmpDM:timeScaleParams", value); }
		}
		public ImGearXMPString ResampleParams {
			get { return IB("xmpDM:resampleParams"); }
			set { JB("xmpDM:resampleParams", value); }
		}
		public ImGearXMPBeatSpliceStretch BeatSpliceParams {
			get { return GetBeatSpliceStretch("xmpDM:beatSpliceParams"); }
			set { SetBeatSpliceStretch("xmpDM:beatSpliceParams", value); }
		}
		public ImGearXMPString TimeSignature {
			get { return IB("xmpDM:timeSignature"); }
			set { JB("xmpDM:timeSignature", value); }
		}
		public ImGearXMPString ScaleType {
			get { return IB("xmpDM:scaleType"); }
			set { JB("xmpDM:scaleType", value); }
		}
		#endregion
	}
}
