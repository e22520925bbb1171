/*
 * A single role and responsibility pair attached to a project.
 */
#region

using System.Diagnostics;
using System.Reflection;
using System.Xml.Serialization;

#endregion


namespace PriraTor.Connectors.Aconex.Library.Schema
{
    [Obfuscation(Exclude = true)]
    [XmlRoot(nameof(ProjectResponsibility))]
    [DebuggerDisplay("Responsibility={" + nameof(Responsibility) + "}; Role={" + nameof(Role) + "};")]
    public class ProjectResponsibility
    {
        [XmlElement("Responsibility")]
        public string Responsibility { get; set; }

        [XmlElement("Role")]
        public string Role { get; set; }
    }
}
