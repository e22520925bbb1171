/*
 * Represents a register document's fields as a list of identifier/value pairs plus fixed
 * properties, and writes them as a Document XML element through custom serialization that only
 * supports writing.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using JetBrains.Annotations;

namespace PriraTor.Connectors.Aconex.Library
{
   [UsedImplicitly(ImplicitUseKindFlags.Access)]
   [Obfuscation(Exclude = true)]
   [DebuggerDisplay("Id={Identifier}; Value={Value};")]
   public class RegisterDocumentField
   {
      public string Identifier { get; set; }
      public string Value { get; set; }
   }

   [UsedImplicitly(ImplicitUseKindFlags.Access)]
   [Obfuscation(Exclude = true)]
   [XmlRoot("Document")]
   public class RegisterDocumentFields : List<RegisterDocumentField>, IXmlSerializable
   {
      /// <summary>
      /// When true, WriteXml leaves out the DocumentNumber element.
      /// </summary>
      public bool ExcludeDocumentNumber { get; set; }
      public string DocumentNumber { get; set; }
      public string DocumentTypeId { get; set; }
      public string Revision { get; set; }
      public bool HasFile { get; set; }

      public void Add(string identifier, string value)
      {
         Add(new RegisterDocumentField
         {
            Identifier = identifier,
            Value = value
         });
      }

      public XmlSchema GetSchema()
      {
         return null;
      }

      public void ReadXml(XmlReader reader)
      {
         // Deserializing this type with XmlSerializer therefore throws, because reading is not
         // supported.
         throw new System.NotSupportedException();
      }

      /// <summary>
      /// Writes DocumentNumber (unless excluded), DocumentTypeId, Revision and HasFile as true or
      /// false, then one element per added field, named by its Identifier and in list order; a null
      /// DocumentTypeId throws NullReferenceException.
      /// </summary>
      public void WriteXml(XmlWriter writer)
      {
         if (!ExcludeDocumentNumber)
         {
            writer.WriteElementString("DocumentNumber", DocumentNumber);
         }

         writer.WriteElementString("DocumentTypeId", DocumentTypeId.ToString());
         writer.WriteElementString("Revision", Revision);
         writer.WriteElementString("HasFile", HasFile ? "true" : "false");

         foreach (var field in this)
         {
            writer.WriteElementString(field.Identifier, field.Value);
         }
      }
   }
}
