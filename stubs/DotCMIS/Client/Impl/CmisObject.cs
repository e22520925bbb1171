// Stands in for DotCMIS.Client.Impl's CmisObject, Document and Property (not served): an object read from its Atom
// entry; updates are PUT to its edit link, versions read from its version-history link and content from its
// content link.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using DotCMIS.Data;
using DotCMIS.Data.Impl;
using static DotCMIS.Binding.AtomPubBinding;

namespace DotCMIS.Client.Impl
{
    public class CmisObject : ICmisObject
    {
        private protected readonly Session _session;
        private protected XElement _entry;
        private Dictionary<string, Property> _properties;

        private protected CmisObject(Session session, XElement entry)
        {
            _session = session;
            Load(entry);
        }

        /// <summary>
        /// Only documents get their own class here, and every other base type becomes a plain
        /// CmisObject, whereas DotCMIS also builds folder, relationship and policy objects.
        /// </summary>
        internal static CmisObject Create(Session session, XElement entry) =>
            (string)Session.ReadProperties(entry)["cmis:baseTypeId"].Value == "cmis:document" ? new Document(session, entry) : new CmisObject(session, entry);

        public string Id => GetProperty("cmis:objectId")?.ValueAsString;

        public IProperty GetProperty(string propertyId) => _properties.TryGetValue(propertyId, out var property) ? property : null;

        public IObjectId UpdateProperties(IDictionary<string, object> properties, bool refresh)
        {
            var entry = _session.AtomPub.Read("PUT", Session.Link(_entry, "edit"), _session.Entry(properties, GetProperty("cmis:objectTypeId").ValueAsString));
            if (refresh)
            {
                Load(entry);
            }
            return new ObjectId((string)Session.ReadProperties(entry)["cmis:objectId"].Value);
        }

        private void Load(XElement entry)
        {
            _entry = entry;
            _properties = Session.ReadProperties(entry);
        }
    }

    public class Document : CmisObject, IDocument
    {
        internal Document(Session session, XElement entry) : base(session, entry) { }

        public bool? IsLatestVersion => (bool?)GetProperty("cmis:isLatestVersion")?.Value;

        public string VersionLabel => GetProperty("cmis:versionLabel")?.ValueAsString;

        /// <summary>
        /// The context argument is ignored, and the whole version-history feed is read in one
        /// request, unlike DotCMIS, which applies the context's filter and paging.
        /// </summary>
        public IList<IDocument> GetAllVersions(IOperationContext context) =>
            _session.AtomPub.Read("GET", Session.Link(_entry, "version-history")).Elements(Atom + "entry")
                .Select(e => (IDocument)new Document(_session, e)).ToList();

        /// <summary>The content, read whole; null when the document has none.</summary>
        public IContentStream GetContentStream()
        {
            string source = (string)_entry.Element(Atom + "content")?.Attribute("src");
            if (source == null)
            {
                return null;
            }
            // The whole content is copied into memory before it is returned, whereas DotCMIS hands
            // back the server's response stream.
            using (var response = _session.AtomPub.Open("GET", source))
            using (var stream = response.GetResponseStream())
            {
                var bytes = new MemoryStream();
                stream.CopyTo(bytes);
                bytes.Position = 0;
                return new ContentStream
                {
                    FileName = GetProperty("cmis:contentStreamFileName")?.ValueAsString,
                    MimeType = response.ContentType,
                    Length = bytes.Length,
                    Stream = bytes,
                };
            }
        }
    }

    internal sealed class Property : IProperty
    {
        internal Property(string id, object value)
        {
            Id = id;
            Value = value;
        }

        public string Id { get; }

        public object Value { get; }

        public string ValueAsString => Value == null ? null : Session.Format(Value);
    }
}
