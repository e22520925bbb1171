/*
 * Turns associated-document records into text and back. One record is the path, then ' || ', then
 * the association type's integer value, and records are chained with ' ||| '. Join and Serialise
 * build this text, and DeserialiseMany and Deserialise take it apart in the reverse order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PriraTor.Connectors.MelriDex.Library;

namespace PriraTor.Connectors.MelriDex.Common
{
    public static class AssociateDocumentSerialiser
    {
        public static string Serialise(AssociatedDocument associated_document)
        {
            return $"{associated_document.AssociatedDocumentPath} || {Convert.ToInt32(associated_document.AssociationType)}";
        }

        public static AssociatedDocument Deserialise(string input_value)
        {
            var split = input_value.Split(new[] { " || " }, StringSplitOptions.None);
            var document_path = split[0];
            var association_type = (AssociationTypes)Convert.ToInt32(split[1]);

            return new AssociatedDocument
            {
                AssociatedDocumentPath = document_path,
                AssociationType = association_type,
            };
        }

        /// <summary>
        /// A null or empty input yields just the new record, e.g. 'a.doc || 1'; otherwise ' ||| '
        /// separates it from the existing text.
        /// </summary>
        public static string Join(string input_string, AssociatedDocument append_request)
        {
            var serialised_string = input_string;

            if (!string.IsNullOrEmpty(serialised_string))
            {
                serialised_string += " ||| ";
            }

            serialised_string += Serialise(append_request);

            return serialised_string;
        }

        public static List<AssociatedDocument> DeserialiseMany(string input_value)
        {
            // RemoveEmptyEntries makes an empty string give an empty list.
            return input_value.Split(new[] { " ||| " }, StringSplitOptions.RemoveEmptyEntries)
                              .Select(part => Deserialise(part))
                              .ToList();
        }
    }
}
