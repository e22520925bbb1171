/*
 * Models the fields of a register document upload and writes them as the XML body that
 * AconexHttpClient sends. RegisterDocumentFields is a list of identifier and value pairs plus
 * fixed properties. Its custom WriteXml emits the fixed elements first and then one element per
 * pair, inside a Document root.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Reflection;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace PriraTor.Connectors.Aconex.Library
{
    [Obfuscation(Exclude = true)]
    [DebuggerDisplay( "Id={Identifier}; Value={Value};" )]
    public class RegisterDocumentField
    {
        public string Identifier { get; set; }
        
        public string Value { get; set; }
    }

    [Obfuscation(Exclude = true)]
    [XmlRoot( "Document" )]
    public class RegisterDocumentFields : List<RegisterDocumentField>, IXmlSerializable
    {
        public bool ExcludeDocumentNumber { get; set; }

        public string DocumentNumber { get; set; }

        public string DocumentTypeId { get; set; }

        public string Revision { get; set; }
        
        public bool HasFile { get; set; }

        /// <summary>
        /// Duplicate identifiers are kept, and each one becomes its own element.
        /// </summary>
        public void Add( string identifier, string value )
        {
            Add( new RegisterDocumentField { Identifier = identifier, Value = value } );
        }

        /// <summary>
        /// Compares this revision with an existing one: two numeric revisions by value, so "10"
        /// follows "9"; any other pair ordinally, character by character.
        /// </summary>
        public int CompareRevisionTo( string existing_revision )
        {
            // NumberStyles.None accepts only digits, so +5, " 5" or 5.0 compare as text; B against
            // 10 compares 'B' with '1' ordinally and is positive.
            if ( long.TryParse( Revision, NumberStyles.None, CultureInfo.InvariantCulture, out long upload_number ) &&
                 long.TryParse( existing_revision, NumberStyles.None, CultureInfo.InvariantCulture, out long existing_number ) )
                return upload_number.CompareTo( existing_number );
            return string.CompareOrdinal( Revision, existing_revision );
        }

        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml( XmlReader reader )
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Element order is DocumentNumber (unless ExcludeDocumentNumber is set), DocumentTypeId,
        /// Revision, HasFile as lowercase true or false, then the list entries in insertion order.
        /// Each Identifier must be a valid XML element name.
        /// </summary>
        public void WriteXml(XmlWriter writer)
        {
            if ( !ExcludeDocumentNumber )
            {
                writer.WriteElementString( "DocumentNumber", DocumentNumber );
            }

            // DocumentTypeId must be set, since ToString is called on it.
            writer.WriteElementString( "DocumentTypeId", DocumentTypeId.ToString() );
            writer.WriteElementString( "Revision", Revision );

            writer.WriteElementString( "HasFile", HasFile ? "true" : "false" );

            foreach ( var field in this )
            {
                writer.WriteElementString( field.Identifier, field.Value );
            }
        }
    }
}
