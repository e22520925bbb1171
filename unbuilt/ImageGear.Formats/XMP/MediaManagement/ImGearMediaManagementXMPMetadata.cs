namespace ImageGear.Formats.XMP.MediaManagement
{
    using System;
    using ImageGear.Core;
    using ImageGear.Formats.XMP;

    /// <summary>
    /// The Media Management Schema is for Digital Asset Management (DAM) functionality.
    /// </summary>
    public class ImGearMediaManagementXMPMetadata : ImGearXMPFormatMetadata
    {
        /// <summary>XMP schema URL for Media Management.</summary>
        private const string SCHEMAURL = "http://ns.adobe.com/xap/1.0/mm/";
        /// <summary>XMP namespace for Media Management.</summary>
        private const string SCHEMANAME = "xmpMM";

        #region Constructors

        /// <summary>
        /// Wraps a schema node that already exists in the tree. Decode uses this constructor so
        /// that reads and writes go straight to that node.
        /// </summary>
        internal ImGearMediaManagementXMPMetadata(ImGearMetadataTree node) : base(node) { }
        /// <summary>
        /// Initializes a new instance of the ImGearMediaManagementXMPMetadata class.
        /// </summary>
        public ImGearMediaManagementXMPMetadata() { }

        #endregion // Constructors

        #region Properties

        /// <summary>
        /// This must match SCHEMAURL, because Decode looks up the node by that string and Encode
        /// checks the node's name against it.
        /// </summary>
        internal override string URL
        {
            get { return "http://ns.adobe.com/xap/1.0/mm/"; }
        }

        /// <summary>
        /// This is the default prefix for the schema namespace, and it must match SCHEMANAME.
        /// </summary>
        internal override string Name
        {
            get { return "xmpMM"; }
        }

        #endregion // Properties

        #region Extra Properties
        
        /// <summary>
        /// Returns the wrapper cached in the schema node's TMP slot, so repeated calls on the same
        /// tree give back the same instance. Returns null when the tree has no Media Management
        /// node.
        /// </summary>
        internal static ImGearMediaManagementXMPMetadata Decode(ImGearMetadataTree tree) 
        {
            ImGearMetadataTree node = tree.Children.Find(SCHEMAURL);
            
            if (node != null) 
            {
                // TMP may be empty or may hold an object of another type. Either way it is
                // replaced here, so the "as" cast below never yields null.
                if ( node.TMP == null || !(node.TMP is ImGearMediaManagementXMPMetadata) )
                    node.TMP = new ImGearMediaManagementXMPMetadata(node);
                return (node.TMP as ImGearMediaManagementXMPMetadata);
            }
            // else
            return null;
        } // Decode

        /// <summary>
        /// Puts xmp's node into the tree in place of any existing Media Management node. Passing
        /// null removes the schema from the tree. A node with the wrong name throws before anything
        /// is removed, so the tree is left unchanged.
        /// </summary>
        internal static void Encode(ImGearMetadataTree tree, ImGearMediaManagementXMPMetadata xmp)
        {
            if (xmp != null && xmp.Node.Name != SCHEMAURL)
                ImGearException.ThrowError(ImGearErrorCodes.InvalidData, "XMP Data has incorrect metadata node");
            
            // The old node is removed before the new one is added, so the tree never holds two
            // children for the same schema URL.
            tree.Children.Remove(SCHEMAURL);
            if (xmp != null)
                tree.Children.Add(xmp.Node);
        } // Encode

        /// <summary>
        /// Reads the ResourceRef structure stored under propertyName. Returns null when the
        /// property carries no fields. Every call builds a new object from the stored fields.
        /// </summary>
        internal ImGearXMPResourceReference GetResourceReference(string propertyName)
        {
            string schemaPrefix = GetNamespacePrefix(SCHEMAURL);
            string structureURL = ImGearXMPResourceReference.URL;
            string structurePrefix = GetNamespacePrefix(structureURL);
            // If the document declares no prefix for the structure namespace, the structure's
            // default name is used as the prefix.
            if (structurePrefix == null)
                structurePrefix = ImGearXMPResourceReference.Name;

            ImGearNameValuePair[] props = GetPropsFromURIAsValues(schemaPrefix, propertyName, structurePrefix);
            if (props != null)
                return new ImGearXMPResourceReference(props);
            return null;
        }

        internal void SetResourceReference(string propertyName, ImGearXMPResourceReference value)
        {
            // A null value is passed on as null props, the same input the setter gets from a
            // structure whose XMPArray has nothing to write.
            ImGearNameValuePair[] props = (value == null) ? null : value.XMPArray();
            string schemaPrefix = GetNamespacePrefix(SCHEMAURL);
            string structureURL = ImGearXMPResourceReference.URL;
            string structurePrefix = GetNamespacePrefix(structureURL);
            if (structurePrefix == null)
                structurePrefix = ImGearXMPResourceReference.Name;

            // The structure URL is passed along with the prefix, so the namespace can be declared
            // when the document does not have it yet.
            SetPropsFromURIAsValues(schemaPrefix, propertyName, structurePrefix, structureURL, props);
        }

        /// <summary>
        /// Reads the ResourceEvent structure stored under propertyName. This is the
        /// single-structure counterpart of the History sequence. Returns null when no fields are
        /// stored.
        /// </summary>
        internal ImGearXMPResourceEvent GetResourceEvent(string propertyName)
        {
            string schemaPrefix = GetNamespacePrefix(SCHEMAURL);
            string structureURL = ImGearXMPResourceEvent.URL;
            string structurePrefix = GetNamespacePrefix(structureURL);
            // Same prefix fallback as GetResourceReference.
            if (structurePrefix == null)
                structurePrefix = ImGearXMPResourceEvent.Name;

            ImGearNameValuePair[] props = GetPropsFromURIAsValues(schemaPrefix, propertyName, structurePrefix);
            if (props != null)
                return new ImGearXMPResourceEvent(props);
            return null;
        }

        internal void SetResourceEvent(string propertyName, ImGearXMPResourceEvent value)
        {
            ImGearNameValuePair[] props = (value == null) ? null : value.XMPArray();
            string schemaPrefix = GetNamespacePrefix(SCHEMAURL);
            string structureURL = ImGearXMPResourceEvent.URL;
            string structurePrefix = GetNamespacePrefix(structureURL);
            if (structurePrefix == null)
                structurePrefix = ImGearXMPResourceEvent.Name;

            SetPropsFromURIAsValues(schemaPrefix, propertyName, structurePrefix, ImGearXMPResourceEvent.URL, props);
        }

        #endregion // Extra Properties

        #region Media Management Schema

        /// <summary> A reference to the original document from which this
        /// one is derived. It is a minimal reference; missing components can
        /// be assumed to be unchanged. For example, a new version might only
        /// need to specify the instance ID and version number of the previous 
        /// version, or a rendition might only need to specify the instance ID 
        /// and rendition class of the original. </summary>
        public ImGearXMPResourceReference DerivedFrom 
        {
            // The getter returns a newly built reference each time. Edits to that object reach the
            // tree only when it is assigned back through this setter.
            get {return GetResourceReference("DerivedFrom"); }
            set {SetResourceReference("DerivedFrom", value); }
        }

        /// <summary> The common identifier for all versions and renditions of
        /// a document. It should be stored in the resource itself, in a 
        /// format-specific way, and kept with all copies of the resource. The
        /// InstanceID should change each time a resource is saved. </summary>
        public ImGearXMPString DocumentID
        {
            get {return GetStringProperty("DocumentID"); }
            set {SetStringProperty("DocumentID", value); }
        }

        /// <summary> An ordered list of the actions that resulted in this
        /// resource. </summary>
        public ImGearXMPSeq<ImGearXMPResourceEvent> History 
        {
            // Each item is a ResourceEvent structure. The setter also passes the structure Name,
            // which serves as the prefix when the namespace is not yet declared.
            get {return this.PropertyAsSeq<ImGearXMPResourceEvent>("History", ImGearXMPResourceEvent.URL); }
            set {this.SetPropertyAsSeq<ImGearXMPResourceEvent>("History", ImGearXMPResourceEvent.Name, ImGearXMPResourceEvent.URL, value); }
        }

        /// <summary> An identifier for a specific incarnation of a document, 
        /// updated each time a file is saved. </summary>
        public ImGearXMPString InstanceID
        {
            get {return GetStringProperty("InstanceID"); }
            set {SetStringProperty("InstanceID", value); }
        }

        /// <summary> A reference to the document as it was prior to becoming
        /// managed. </summary>
        public ImGearXMPResourceReference ManagedFrom
        {
            get {return GetResourceReference("ManagedFrom"); }
            set {SetResourceReference("ManagedFrom", value); }
        }

        /// <summary> Name of the asset management system handling the
        /// resource, if any. </summary>
        public ImGearXMPString Manager
        {
            get {return GetStringProperty("Manager"); }
            set {SetStringProperty("Manager", value); }
        }

        /// <summary> URI identifying the managed resource. Used by Manager to   
        /// record where it has put a resource. </summary>
        public ImGearXMPString ManageTo
        {
            get {return GetStringProperty("ManageTo"); }
            set {SetStringProperty("ManageTo", value); }
        }

        /// <summary> URI that can be used to access information about the
        /// managed resource through a web browser. It might require
        /// a custom browser plug-in. </summary>
        public ImGearXMPString ManageUI
        {
            get {return GetStringProperty("ManageUI"); }
            set {SetStringProperty("ManageUI", value); }
        }

        /// <summary> Can be used to track the variant form of a managed resource,
        /// without it being treated as a new version when saved by an
        /// asset management system. </summary>
        public ImGearXMPString ManagerVariant
        {
            get {return GetStringProperty("ManagerVariant"); }
            set {SetStringProperty("ManagerVariant", value); }
        }

        /// <summary> Can be used to track the kind of document from which we
        /// are derived: for example, low-resolution or web. It should be one 
        /// of the following: 
        ///
        /// default
        ///     The rendition is intended for normal viewing uses; i.e., it could
        ///     be a screen display, proof print, or use in publishing, 
        ///     if it has the right resolution. This is the rendition class of 
        ///     the primary resource, as well as a possible rendition class
        ///     for derivatives. 
        ///
        /// thumbnail
        ///     The rendition is a small preview image, 
        ///     used only for identification. 
        ///
        /// screen
        ///     The rendition is intended for display on screens. 
        ///
        /// print
        ///     The rendition is intended for high-resolution proofing or printing. 
        ///
        /// proof
        ///     The rendition is intended for presenting a high-quality digital proof. 
        /// </summary>
        public ImGearXMPString RenditionClass
        {
            get {return GetStringProperty("RenditionClass"); }
            set {SetStringProperty("RenditionClass", value); }
        }

        /// <summary> Can be used to track the kind of document from which we are
        /// derived: for example, 25% scale. It will most commonly be used when
        /// the RenditionClass is something other than default. For example, a
        /// screen rendition might have a RenditionParams value of “18% Gray Compensated”. </summary>
        public ImGearXMPString RenditionParams
        {
            get {return GetStringProperty("RenditionParams"); }
            set {SetStringProperty("RenditionParams", value); }
        }

        /// <summary> The document version identifier for this resource. </summary>
        public ImGearXMPString VersionID
        {
            get {return GetStringProperty("VersionID"); }
            set {SetStringProperty("VersionID", value); }
        }

        /// <summary> Can be used to identify previous versions of the resource 
        /// since the ingredients can contain the same document ID with different 
        /// version IDs. </summary>
        public ImGearXMPSeq<ImGearXMPVersion> Version
        {
            // Same pattern as History, applied to Version structures.
            get {return this.PropertyAsSeq<ImGearXMPVersion>("Version", ImGearXMPVersion.URL); }
            set {this.SetPropertyAsSeq<ImGearXMPVersion>("Version", ImGearXMPVersion.Name, ImGearXMPVersion.URL, value); }
        }

        /// <summary> This property may be used to track the last URL from which the
        /// resource was retrieved. </summary>
        public ImGearXMPString LastURL
        {
            get {return GetStringProperty("LastURL"); }
            set {SetStringProperty("LastURL", value); }
        }

        /// <summary> A reference to the document from which this one is a rendition,
        /// when Rendition Class is used. </summary>
        public ImGearXMPResourceReference RenditionOf
        {
            get {return GetResourceReference("RenditionOf"); }
            set {SetResourceReference("RenditionOf", value); }
        }

        /// <summary> An identifier for a specific incarnation of a document, 
        /// updated whenever a file is saved in a way that invalidates existing 
        /// serializations (such as XML packets embedded in the file). </summary>
        public ImGearXMPInteger SaveID
        {
            // Unlike the other string-typed fields in this schema, this is stored as an integer
            // property.
            get {return GetIntegerProperty("SaveID"); }
            set {SetIntegerProperty("SaveID", value); }
        }
        #endregion // Media Management Schema
    } // class ImGearMediaManagementXMPMetadata
} // namespace
