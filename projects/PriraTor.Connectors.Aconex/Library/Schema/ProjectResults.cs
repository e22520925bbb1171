/*
 * Wraps a project search response: the total hit count and the returned Project list.
 */
#region

using System.Collections.Generic;
using System.Reflection;
using System.Xml.Serialization;

#endregion


namespace PriraTor.Connectors.Aconex.Library.Schema
{
    [Obfuscation(Exclude = true)]
    [XmlRoot(nameof(ProjectResults))]
    public class ProjectResults
    {
        /// <summary>
        /// A missing attribute leaves 0, indistinguishable from an empty result.
        /// </summary>
        [XmlAttribute("TotalResults")]
        public int TotalResults { get; set; }

        [XmlArray("SearchResults")]
        [XmlArrayItem(nameof(Project), typeof(Project))]
        public List<Project> SearchResults { get; set; }
    }
}
