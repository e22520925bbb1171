/*
 * Maps an AttributeTypeNames XML element whose repeated AttributeTypeName children deserialize
 * into the Values string list.
 */
using System.Collections.Generic;
using System.Reflection;
using System.Xml.Serialization;
using JetBrains.Annotations;

namespace PriraTor.Connectors.Aconex.Library.Schema
{
   [UsedImplicitly(ImplicitUseKindFlags.Access)]
   [Obfuscation(Exclude = true)]
   [XmlRoot("AttributeTypeNames")]
   public class AttributeTypeNames
   {
      [XmlElement("AttributeTypeName")]
      public List<string> Values { get; set; }
   }
}
