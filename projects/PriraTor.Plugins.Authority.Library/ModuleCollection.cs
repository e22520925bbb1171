using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace PriraTor.Plugins.Authority.Library
{
    /// <summary>
    /// The modules of the Link Modules parameter, kept in it as
    /// &lt;Modules&gt;&lt;Module Name="" ProgAlias="" DataField="" DescriptionFormat="" /&gt;...&lt;/Modules&gt;.
    /// </summary>
    public class ModuleCollection : List<Module>
    {
        /// <summary>
        /// False, with the reason in error and modules null, when the text is no such list or a module lacks its
        /// program alias or data field.
        /// </summary>
        public static bool TryParse(string text, out ModuleCollection modules, out string error)
        {
            modules = null;
            error = "";
            try
            {
                var parsed = new ModuleCollection();
                parsed.AddRange(XElement.Parse(text).Elements("Module").Select(m => new Module
                {
                    Name = (string)m.Attribute("Name") ?? "",
                    ProgAlias = (string)m.Attribute("ProgAlias") ?? "",
                    DataField = (string)m.Attribute("DataField") ?? "",
                    DescriptionFormat = (string)m.Attribute("DescriptionFormat") ?? "",
                }));
                var incomplete = parsed.FirstOrDefault(m => m.ProgAlias == "" || m.DataField == "");
                if (incomplete != null)
                {
                    error = $"Module '{incomplete.Name}' needs a program alias and a data field";
                    return false;
                }
                modules = parsed;
                return true;
            }
            catch (Exception ex)
            {
                error = ex.Message;
                return false;
            }
        }

        public string WriteToString()
        {
            return new XElement("Modules", this.Select(m => new XElement("Module",
                new XAttribute("Name", m.Name ?? ""),
                new XAttribute("ProgAlias", m.ProgAlias ?? ""),
                new XAttribute("DataField", m.DataField ?? ""),
                new XAttribute("DescriptionFormat", m.DescriptionFormat ?? "")))).ToString(SaveOptions.DisableFormatting);
        }
    }
}
