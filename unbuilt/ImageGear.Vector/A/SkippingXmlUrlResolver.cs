/*
 * Extends the framework XML URL resolver so that chosen external resources are never fetched.
 * Callers register absolute URIs with AddSkippedUri, and GetEntity then answers those, and any
 * null URI, with an empty stream. ResolveUri refuses to resolve relative references that match two
 * fixed patterns by returning null.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace A
{
    /// <summary>
    /// https://msdn.microsoft.com/library/gg602136(v=vs.85)
    /// </summary>
    internal sealed class SkippingXmlUrlResolver : XmlUrlResolver
    {
        /// <summary>
        /// Keys are absolute URI strings compared ignoring case; GetEntity only checks whether a
        /// key is present.
        /// </summary>
        private Dictionary<string, string> skippedUris;

        /// <summary>
        /// constructor
        /// </summary>
        public SkippingXmlUrlResolver() : base()
        {
            skippedUris = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>
        /// add uri to skip
        /// </summary>
        public void AddSkippedUri(string uri, string data)
        {
            // Dictionary.Add throws ArgumentException if the same URI is registered twice, in any
            // casing.
            this.skippedUris.Add(uri, data);
        }

        /// <summary>
        /// detect whether uri should be loaded
        /// </summary>
        public override object GetEntity(Uri absoluteUri, string role, Type ofObjectToReturn)
        {
            if (absoluteUri != null)
            {
                // check if we need to skip this uri
                if (skippedUris.ContainsKey(absoluteUri.AbsoluteUri))
                {
                    // Stream.Null reads as empty, so the parser gets no content instead of a
                    // fetched resource.
                    return Stream.Null;
                }
            }

            // nothing to load without a uri
            if (absoluteUri == null)
            {
                return Stream.Null;
            }

            return base.GetEntity(absoluteUri, role, ofObjectToReturn);
        }

        /// <summary>
        /// prevent resolving certain 3rd party urls
        /// </summary>
        public override Uri ResolveUri(Uri baseUri, string relativeUri)
        {
            // The first pattern must match at the start of the reference; the second may appear
            // anywhere in it.
            if (relativeUri.StartsWith(JSD.B(3978)))
            {
                return null;
            }
            if (relativeUri.IndexOf(JSD.B(6950)) > -1)
            {
                return null;
            }
            return base.ResolveUri(baseUri, relativeUri);
        }
    }
}
