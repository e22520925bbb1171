/*
 * XmlSerializer types for an object as the WebTalk services return it: its named attributes, its
 * behaviours (id, class, container, versions and tree references), its catalogue fields, its
 * keywords and its links. Every type is in the service namespace. The nested ones are anonymous,
 * so they map to inline schema types rather than named ones. Members typed object keep whatever
 * the serializer makes of the element, so readers must check their runtime type.
 */
using System;
using System.Xml.Serialization;

// Written from the connector's calls: an object as the WebTalk services describe it (fetchsearch proxy).
namespace PriraTor.Connectors.ObjectiveWebTalk.WebTalk.FetchService
{
    [XmlType(Namespace = SoapProxy.Ns)]
    public class ObjectType
    {
        /// <summary>
        /// XmlArrayItem makes each array a wrapper element of repeated children, for example an
        /// attributes element holding attribute elements.
        /// </summary>
        [XmlArrayItem("attribute")] public ObjectTypeAttribute[] attributes { get; set; }
        public ObjectTypeBehaviours behaviours { get; set; }
        [XmlArrayItem("catalogue")] public ObjectTypeCatalogue[] catalogues { get; set; }
        [XmlArrayItem("keyword")] public ObjectTypeKeyword[] keywords { get; set; }
        [XmlArrayItem("link")] public ObjectTypeLink[] links { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = SoapProxy.Ns)]
    public class ObjectTypeAttribute
    {
        /// <summary>
        /// Read from an XML attribute on the attribute element, not from a child element.
        /// </summary>
        [XmlAttribute] public string name { get; set; }
        public object value { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = SoapProxy.Ns)]
    public class ObjectTypeBehaviours
    {
        public string idObject { get; set; }
        public string className { get; set; }
        public object container { get; set; }
        public ObjectTypeBehavioursVersions versions { get; set; }
        public ObjectTypeBehavioursReferences references { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = SoapProxy.Ns)]
    public class ObjectTypeBehavioursVersions
    {
        /// <summary>
        /// XmlElement makes the version elements repeat directly inside versions with no wrapper,
        /// unlike the XmlArrayItem arrays of ObjectType.
        /// </summary>
        [XmlElement("version")] public ObjectTypeBehavioursVersionsVersion[] version { get; set; }
        public string latestDraftId { get; set; }
        /// <summary>
        /// A plain DateTime with no Specified flag, so a missing element leaves DateTime.MinValue
        /// and serialisation always writes it.
        /// </summary>
        public DateTime latestDraftDate { get; set; }
        public string lastPublishedId { get; set; }
        public DateTime latestPublishedDate { get; set; }
        /// <summary>
        /// XmlIgnore keeps this flag out of the XML. By XmlSerializer's Specified convention it
        /// tells whether latestPublishedDate was present, and it must be true for the date to be
        /// written.
        /// </summary>
        [XmlIgnore] public bool latestPublishedDateSpecified { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = SoapProxy.Ns)]
    public class ObjectTypeBehavioursVersionsVersion
    {
        public string idObject { get; set; }
        public string idVersion { get; set; }
        public string label { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = SoapProxy.Ns)]
    public class ObjectTypeBehavioursReferences
    {
        /// <summary>
        /// XmlElement puts the treeReference elements straight inside references with no wrapper
        /// element.
        /// </summary>
        [XmlElement("treeReference")] public ObjectTypeBehavioursReferencesTreeReference[] treeReference { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = SoapProxy.Ns)]
    public class ObjectTypeBehavioursReferencesTreeReference
    {
        public string name { get; set; }
        public string parent { get; set; }
        public string parentName { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = SoapProxy.Ns)]
    public class ObjectTypeCatalogue
    {
        public string catalogId { get; set; }
        [XmlArrayItem("field")] public ObjectTypeCatalogueField[] fields { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = SoapProxy.Ns)]
    public class ObjectTypeCatalogueField
    {
        public string fieldId { get; set; }
        public string name { get; set; }
        public object value { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = SoapProxy.Ns)]
    public class ObjectTypeKeyword
    {
        public string keywordId { get; set; }
        public string keywordName { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = SoapProxy.Ns)]
    public class ObjectTypeLink
    {
        public string name { get; set; }
        public string targetId { get; set; }
        public string linkType { get; set; }
        public string comments { get; set; }
    }
}
